/*
 * Fills calculated columns into business records. For each column flagged IsCalculated, every
 * record gets the result of evaluating the column's Function against the record's field
 * collection, stored under the column's business object field name. A map from column names to
 * field names is passed to the resolver on each call. The resolver is created lazily from the user
 * settings unless one has been assigned.
 */
using TorroVo.Sdk.Expressions;
using TorroVo.Sdk.Interface;
using TorroVo.Sdk.SystemEntities;
using LorvoVia.Foundation.Extensions;
using LorvoVia.Foundation.Logging;
using LorvoVia.Foundation.SystemEntities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.Helpers
{
    public class CalculatedColumnDataBuilder : ICalculatedColumnDataBuilder
    {
        private readonly IUserSetting _userSetting;

        public CalculatedColumnDataBuilder(IUserSetting userSetting)
        {
            _userSetting = userSetting;
        }

        /// <summary>
        /// The setter lets a caller supply a different resolver; otherwise the first read of
        /// ExpressionResolver creates one with the same user settings.
        /// </summary>
        private IExpressionResolver _ExpressionResolver;
        public IExpressionResolver ExpressionResolver
        {
            get
            {
                if (_ExpressionResolver == null)
                {
                    _ExpressionResolver = new ExpressionResolver(_userSetting);
                }

                return _ExpressionResolver;
            }
            set
            {
                _ExpressionResolver = value;
            }
        }

        /// <summary>
        /// evaluate the calculated value and fill in the collection
        /// </summary>
        /// <param name="columns"></param>
        /// <param name="collection"></param>
        public void Evaluate(List<PublishedDataViewColumn> columns, List<BusinessData> collection)
        {
            // Only columns with a non-empty ColumnName go into the map handed to the resolver.
            var columnMap = new NameValueDictionary<string>();
            columns.Where(x => x.ColumnName.IsNotEmpty()).ForEach(x => {
                columnMap.Add(x.ColumnName, x.BusinessObjectFieldName);
            });
            foreach (PublishedDataViewColumn column in columns.Where(x => x.IsCalculated == true))
            {
                try
                {
                    foreach (BusinessData item in collection)
                    {
                        try
                        {
                            item[column.BusinessObjectFieldName] = ExpressionResolver.Evaluate(column.Function, item.FieldCollection, columnMap);
                        }
                        catch (Exception ex)
                        {
                            // A failing expression stores the exception message as the field's
                            // value, so one bad record does not stop the remaining records.
                            item[column.BusinessObjectFieldName] = ex.Message;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An error outside a single evaluation is logged with the user settings and
                    // ends processing of that column only; later calculated columns still run.
                    Logger.TraceError(ex, _userSetting);
                }
            }
        }
    }
}
