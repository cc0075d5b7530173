/*
 * Flattens an address record held as a BusinessData into a plain data-contract object for
 * serialization. The field-reading constructor copies each value by its lower-case field key. Each
 * of the two reference fields, borough and ward, yields both an id and a display name. The
 * parameterless constructor lets a caller fill the properties by hand instead.
 */
using TorroVo.Sdk.Interface;
using System;

namespace TorroVo.Sdk.SystemEntities
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class AddressGazetteer
    {
        public AddressGazetteer() { }

        /// <summary>
        /// Copies every value once, at construction, so later changes to the record do not reach
        /// this object. Text values, coordinates included, are requested as string and nothing here
        /// parses them into numbers.
        /// </summary>
        public AddressGazetteer(BusinessData address)
        {
            this.PropertyName = address.GetFieldValue<string>("propertyname");
            this.AddressLine1 = address.GetFieldValue<string>("addressline1");
            this.AddressLine2 = address.GetFieldValue<string>("addressline2");
            this.AddressLine3 = address.GetFieldValue<string>("addressline3");
            this.AddressLine4 = address.GetFieldValue<string>("addressline4");
            this.AddressLine5 = address.GetFieldValue<string>("addressline5");
            this.Postcode = address.GetFieldValue<string>("postcode");
            this.Country = address.GetFieldValue<string>("country");
            this.Language = address.GetFieldValue<string>("language");
            this.UPRN = address.GetFieldValue<string>("uprn");
            this.USRN = address.GetFieldValue<string>("usrn");
            this.Latitude = address.GetFieldValue<string>("latitude");
            this.Longitude = address.GetFieldValue<string>("longitude");
            this.XCoordinate = address.GetFieldValue<string>("xcoordinate"); ;
            this.YCoordinate = address.GetFieldValue<string>("ycoordinate"); ;


            // Borough and ward each read one reference key twice: GetGuidValue gives the linked id
            // and GetReferenceFieldValueName its display name, so each pair describes the same
            // link.
            this.AddressBoroughId = address.GetGuidValue("addressboroughid");
            this.AddressBoroughIdName = address.GetReferenceFieldValueName("addressboroughid");

            this.AddressWardId = address.GetGuidValue("addresswardid");
            this.AddressWardIdName = address.GetReferenceFieldValueName("addresswardid");
        }

        /// <summary>
        /// Every property carries DataMember, so a data-contract serializer writes all of them
        /// under their property names, including both members of each link.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PropertyName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine1 { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine2 { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine3 { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine4 { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine5 { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Postcode { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Country { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Guid? AddressBoroughId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressBoroughIdName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Guid? AddressWardId { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressWardIdName { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Language { get; set; }

        /// <summary>
        /// UPRN and USRN are held as strings exactly as read, not converted to numbers.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UPRN { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string USRN { get; set; }
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Latitude { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Longitude { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XCoordinate { get; set; }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YCoordinate { get; set; }
  
    }

}
