/*
 * Describes a table for transfer: column headers, rows tied to an object Ref with their values,
 * sort columns and a total row count. The constructors start every array empty rather than null.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace HOPE.Types
{
    [Serializable]
    [DataContract]
    public class ListDescriptor
    {
        [DataMember] public ColumnDescriptor[] header;
        [DataMember] public DataRowDescriptor[] rows;
        [DataMember] public SortDescriptor[] sorted_by;
        [DataMember] public int totalRows;
        /// <summary>
        /// DataContractSerializer runs neither constructors nor field initializers when
        /// deserializing, so a received instance may still have null arrays.
        /// </summary>
        public ListDescriptor()
        {
            this.header = new ColumnDescriptor[] { };
            this.rows = new DataRowDescriptor[] { };
            this.sorted_by = new SortDescriptor[] { };
        }
    }

    [Serializable]
    [DataContract]
    public class DataRowDescriptor
    {
        [DataMember] public Ref objectRef;
        [DataMember] public DataValueDescriptor[] values;
        public DataRowDescriptor()
        {
            this.values = new DataValueDescriptor[] { };
        }
    }

    [Serializable]
    [DataContract]
    public class SortDescriptor
    {
        [DataMember] public string column_id = "";
        [DataMember] public SortOrder sort_order = SortOrder.Undefined;
    }
}
