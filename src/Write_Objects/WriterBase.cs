/*
 * Abstract writer base: Write takes a target; Read returns a DataSet from one.
 */
using System;
using System.Data;

namespace Interfaces.Write_Objects
{
    public abstract class WriterBase
    {
        public abstract void Write(String strTarget);
        public abstract DataSet Read(String strTarget);
    }
}
