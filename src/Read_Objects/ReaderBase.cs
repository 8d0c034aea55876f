/*
 * Abstract base whose subclasses supply a DataTable through CreateDataTable.
 */
using System.Data;

namespace Interfaces.Read_Objects
{
    public abstract class ReaderBase
    {
        public abstract DataTable CreateDataTable();
    }
}
