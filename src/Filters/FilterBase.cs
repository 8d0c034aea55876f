/*
 * Abstract filter bases that take either a DataTable, or a DataSet plus a table name; Filter
 * returns nothing.
 */
using System;
using System.Data;

namespace Interfaces.Filters
{
    public abstract class FilterBase
    {
        public abstract void Filter(DataTable dtData);
    }

    public abstract class DataSetFilterBase
    {
        public abstract void Filter(DataSet dsData, String strTableName);
    }
}
