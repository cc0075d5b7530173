using TorroVo.Sdk.SystemEntities;
using TorroVo.Sdk.Enums;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TorroVo.Sdk.ServiceRequest
{
	/// <summary>
	/// CRUD Request
	/// </summary>
	[DataContract]
	public class CRUDRequest
	{
		/// <summary>
		/// Type
		/// </summary>
		[DataMember]
		public RequestType Type { get; set; }

		/// <summary>
		/// Is Transactional
		/// </summary>
		[DataMember]
		public bool IsTransactional { get; set; }

		/// <summary>
		/// Create
		/// </summary>
		[DataMember]
		public BusinessData CreateRequest { get; set; }

		/// <summary>
		/// Update
		/// </summary>
		[DataMember]
		public BusinessData UpdateRequest { get; set; }

		/// <summary>
		/// Delete
		/// </summary>
		[DataMember]
		public DeleteRequest DeleteRequest { get; set; }

		/// <summary>
		/// CreateMultiple
		/// </summary>
		[DataMember]
		public CreateMultipleRequest CreateMultipleRequest { get; set; }

		/// <summary>
		/// UpdateMultiple
		/// </summary>
		[DataMember]
		public UpdateMultipleRequest UpdateMultipleRequest { get; set; }

		/// <summary>
		/// DeleteMultiple
		/// </summary>
		[DataMember]
		public DeleteMultipleRequest DeleteMultipleRequest { get; set; }
	}

	/// <summary>
	/// Delete Request
	/// </summary>
	[DataContract]
	public class DeleteRequest
	{
		/// <summary>
		/// Id of the record to be deleted
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		/// Business Object Name of the record to be deleted
		/// </summary>
		[DataMember]
		public string BusinessObjectName { get; set; }
	}
	
	/// <summary>
	/// Execute Multiple Request
	/// </summary>
	[DataContract]
	public class ExecuteMultipleRequest
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ExecuteMultipleRequest()
		{
			// Names in the batch are compared ignoring case here. The constructor that takes the
			// transactional flag uses the default case-sensitive comparer instead, so whether "A"
			// and "a" clash depends on which constructor built the request.
			this.RequestCollection = new Dictionary<string, CRUDRequest>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Constructor with the transactional flag.
		/// </summary>
		public ExecuteMultipleRequest(bool isTransactional)
		{
			// Unlike the default constructor, this dictionary compares names with case, so "A" and
			// "a" can both be added.
			this.RequestCollection = new Dictionary<string, CRUDRequest>();
			this.IsTransactional = isTransactional;
		}

		/// <summary>
		/// Is Transactional
		/// </summary>
		[DataMember]
		public bool IsTransactional { get; set; }

		/// <summary>
		/// CRUD Requests
		/// </summary>
		[DataMember]
		public Dictionary<string, CRUDRequest> RequestCollection { get; set; }

		/// <summary>
		/// Appends the Create Request.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="data">Record</param>
		public void AppendCreateRequest(string name, BusinessData data)
		{
			// Each name must be unique within the batch. Adding a name that is already present
			// throws, and so does a null name.
			this.RequestCollection.Add(name, new CRUDRequest
			{
				CreateRequest = data,
				Type = RequestType.Create
			});
		}

		/// <summary>
		/// Appends the Update Request.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="data">Record</param>
		public void AppendUpdateRequest(string name, BusinessData data)
		{
			this.RequestCollection.Add(name, new CRUDRequest
			{
				UpdateRequest = data,
				Type = RequestType.Update
			});
		}

		/// <summary>
		/// Appends the Delete Request.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="id">Id of the record</param>
		public void AppendDeleteRequest(string name, string businessObjectName, Guid id)
		{
			this.RequestCollection.Add(name, new CRUDRequest
			{
				DeleteRequest = new DeleteRequest { BusinessObjectName = businessObjectName, Id = id },
				Type = RequestType.Delete
			});
		}

		/// <summary>
		/// Appends the Create Multiple Request.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="collection">Records</param>
		public void AppendCreateMultipleRequest(string name, string businessObjectName, BusinessDataCollection collection)
		{
			// An empty or null collection adds nothing and raises no error, so the batch may hold
			// fewer entries than calls made. A repeated name still throws once a non-empty
			// collection is appended.
			if (collection == null || collection.Count == 0)
			{
				return;
			}

			this.RequestCollection.Add(name, new CRUDRequest
			{
				CreateMultipleRequest = new CreateMultipleRequest { BusinessObjectName = businessObjectName, DataCollection = collection },
				Type = RequestType.CreateMultiple
			});
		}

		/// <summary>
		/// Appends the Create Multiple Request.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="col">List of Records</param>
		public void AppendCreateMultipleRequest(string name, string businessObjectName, List<BusinessData> col)
		{
			// This list overload returns early on null or empty before copying, so the collection
			// overload never receives an empty collection from here.
			if (col == null || col.Count == 0)
			{
				return;
			}

			var bc = new BusinessDataCollection();
			bc.AddRange(col);

			AppendCreateMultipleRequest(name, businessObjectName, bc);
		}

		/// <summary>
		/// Appends the Update Multiple Request.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="collection">Records</param>
		public void AppendUpdateMultipleRequest(string name, string businessObjectName, BusinessDataCollection collection)
		{
			// An empty or null collection is skipped without adding an entry, so no named result
			// will exist for it.
			if (collection == null || collection.Count == 0)
			{
				return;
			}

			this.RequestCollection.Add(name, new CRUDRequest
			{
				UpdateMultipleRequest = new UpdateMultipleRequest { BusinessObjectName = businessObjectName, DataCollection = collection },
				Type = RequestType.UpdateMultiple,
            });
		}

		/// <summary>
		/// Appends the Update Multiple Request.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="businessObjectName">Business Object Name</param>
        /// <param name="col">List of Records</param>
        public void AppendUpdateMultipleRequest(string name, string businessObjectName, List<BusinessData> col)
		{
			// This list overload returns early on null or empty before copying the items into a
			// collection.
			if (col == null || col.Count == 0)
			{
				return;
			}

			var bc = new BusinessDataCollection();
			bc.AddRange(col);

			AppendUpdateMultipleRequest(name, businessObjectName, bc);
		}

		/// <summary>
		/// Appends the Delete Multiple Request.
		/// </summary>
		/// <param name="name">Name</param>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="ids">List of Id of the Records to be deleted</param>
		public void AppendDeleteMultipleRequest(string name, string businessObjectName, List<Guid> ids)
		{
			// An empty or null id list adds no entry. The list itself is stored, not copied, so
			// later changes by the caller show up in the request.
			if (ids == null || ids.Count == 0)
			{
				return;
			}

			this.RequestCollection.Add(name, new CRUDRequest
			{
				DeleteMultipleRequest = new DeleteMultipleRequest { BusinessObjectName = businessObjectName, Ids = ids },
				Type = RequestType.DeleteMultiple
			});
		}
	}

	/// <summary>
	/// Update Multiple Request
	/// </summary>
	[DataContract]
	public class UpdateMultipleRequest
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public UpdateMultipleRequest()
		{
			this.DataCollection = new BusinessDataCollection();
		}

		/// <summary>
		/// Business Object Name
		/// </summary>
		[DataMember]
		public string BusinessObjectName { get; set; }

		/// <summary>
		/// Business Data Collection
		/// </summary>
		[DataMember]
		public BusinessDataCollection DataCollection { get; set; }

		/// <summary>
		/// Audit Reason Id
		/// </summary>
		[DataMember]
		public Guid? AuditReasonId { get; set; }

		/// <summary>
		/// Audit Comments
		/// </summary>
		[DataMember]
		public string AuditComments { get; set; }

		/// <summary>
		/// Disable Audit Log Flag
		/// </summary>
		[DataMember]
		public bool DisableAudit { get; set; }

		/// <summary>
		/// Not serialized, so it exists only in-process and is never sent with the message.
		/// </summary>
		[IgnoreDataMember]
		internal List<BusinessData> PreRecords { get; set; }
	}

	/// <summary>
	/// Update Multiple Request Collection
	/// </summary>
	[DataContract]
	public class UpdateMultipleRequestCollection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public UpdateMultipleRequestCollection()
		{
			this.RequestCollection = new List<UpdateMultipleRequest>();
		}

		/// <summary>
		/// Is Transactional
		/// </summary>
		[DataMember]
		public bool IsTransactional { get; set; }

		/// <summary>
		/// Impersonate
		/// </summary>
		[DataMember]
		public bool Impersonate { get; set; }

		/// <summary>
		/// Portal Multiple Request Records
		/// </summary>
		[DataMember]
		public List<UpdateMultipleRequest> RequestCollection { get; set; }

		/// <summary>
		/// Add Records to be updated.
		/// </summary>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="col">Records</param>
		public void Add(string businessObjectName, BusinessDataCollection col)
		{
			if (col == null || col.Count == 0)
			{
				return;
			}

			this.RequestCollection.Add(new UpdateMultipleRequest
			{
				BusinessObjectName = businessObjectName,
				DataCollection = col
			});
		}

		/// <summary>
		/// Add Records to be updated.
		/// </summary>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="col">Records</param>
		public void Add(string businessObjectName, List<BusinessData> col)
		{
			// This overload does no null check of its own. Passing null goes straight to AddRange,
			// unlike the collection overload, which ignores null.
			var bc = new BusinessDataCollection();
			bc.AddRange(col);

			this.Add(businessObjectName, bc);
		}

		/// <summary>
		/// Add Records to be updated.
		/// </summary>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="data">Record</param>
		public void Add(string businessObjectName, BusinessData data)
		{
			// A single record is always wrapped, so the collection overload sees a count of 1 even
			// when the record is null, and that null entry is added.
			var bc = new BusinessDataCollection();
			bc.Add(data);

			this.Add(businessObjectName, bc);
		}
	}

	/// <summary>
	/// Create Multiple Request
	/// </summary>
	[DataContract]
	public class CreateMultipleRequest
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CreateMultipleRequest()
		{
			this.DataCollection = new BusinessDataCollection();
		}

		/// <summary>
		/// Business Object Name
		/// </summary>
		[DataMember]
		public string BusinessObjectName { get; set; }

		/// <summary>
		/// Business Data Collection
		/// </summary>
		[DataMember]
		public BusinessDataCollection DataCollection { get; set; }
	}

	/// <summary>
	/// Create Multiple Request Collection
	/// </summary>
	[DataContract]
	public class CreateMultipleRequestCollection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CreateMultipleRequestCollection()
		{
			this.RequestCollection = new List<CreateMultipleRequest>();
		}

		/// <summary>
		/// Is Transactional	
		/// </summary>
		[DataMember]
		public bool IsTransactional { get; set; }

		/// <summary>
		/// Collection of Requests
		/// </summary>
		[DataMember]
		public List<CreateMultipleRequest> RequestCollection { get; set; }

		/// <summary>
		/// Disable Audit
		/// </summary>
		[DataMember]
		public bool DisableAudit { get; set; }

		/// <summary>
		/// Impersonate
		/// </summary>
		[DataMember]
		public bool Impersonate { get; set; }
		
		/// <summary>
		/// Appends the Create Multiple Request.
		/// </summary>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="col">Records</param>
		public void Add(string businessObjectName, BusinessDataCollection col)
		{
			if (col == null || col.Count == 0)
			{
				return;
			}

			this.RequestCollection.Add(new CreateMultipleRequest
			{
				BusinessObjectName = businessObjectName,
				DataCollection = col
			});
		}

		/// <summary>
		/// Appends the Create Multiple Request.
		/// </summary>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="col">List of Data collection</param>
		public void Add(string businessObjectName, List<BusinessData> col)
		{
			// This overload does no null check of its own. Passing null goes straight to AddRange,
			// unlike the collection overload, which ignores null.
			var bc = new BusinessDataCollection();
			bc.AddRange(col);

			this.Add(businessObjectName, bc);
		}

		/// <summary>
		/// Appends the Create Multiple Request.
		/// </summary>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="data">Record</param>
		public void Add(string businessObjectName, BusinessData data)
		{
			// A single record always yields a one-item collection, so a null record still produces
			// an entry.
			var bc = new BusinessDataCollection();
			bc.Add(data);

			this.Add(businessObjectName, bc);
		}
	}

	/// <summary>
	/// Delete Multiple Request
	/// </summary>
	[DataContract]
	public class DeleteMultipleRequest
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public DeleteMultipleRequest()
		{
			this.Ids = new List<Guid>();
		}

		/// <summary>
		/// Business Object Name
		/// </summary>
		[DataMember]
		public string BusinessObjectName { get; set; }

        /// <summary>
        /// Ids of the Records to be deleted
        /// </summary>
        [DataMember]
        public List<Guid> Ids { get; set; }

		/// <summary>
		/// Neither this nor CascadeDelete is serialized, so both exist only in-process and are
		/// never sent with the message.
		/// </summary>
		[IgnoreDataMember]
		internal List<BusinessData> Records { get; set; }

		[IgnoreDataMember]
		internal bool CascadeDelete { get; set; }

		/// <summary>
		/// Disable Audit
		/// </summary>
		[DataMember]
		public bool DisableAudit { get; set; }
	}

	/// <summary>
	/// Delete Multiple Request Collection
	/// </summary>
	[DataContract]
	public class DeleteMultipleRequestCollection
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public DeleteMultipleRequestCollection()
		{
			this.RequestCollection = new List<DeleteMultipleRequest>();
		}

		/// <summary>
		/// Is Transactional
		/// </summary>
		[DataMember]
		public bool IsTransactional { get; set; }

		/// <summary>
		/// Collection of Requests
		/// </summary>
		[DataMember]
		public List<DeleteMultipleRequest> RequestCollection { get; set; }

		/// <summary>
		/// Appends the Delete Multiple Request.
		/// </summary>
		/// <param name="businessObjectName">Business Object Name</param>
		/// <param name="ids">List of Ids of the Records to be Deleted</param>
		public void Add(string businessObjectName, List<Guid> ids)
		{
			// Null or empty id lists are skipped, so the request collection never contains an
			// empty delete.
			if (ids == null || ids.Count == 0)
			{
				return;
			}

			this.RequestCollection.Add(new DeleteMultipleRequest
			{
				BusinessObjectName = businessObjectName,
				Ids = ids
			});
		}
	}
}
