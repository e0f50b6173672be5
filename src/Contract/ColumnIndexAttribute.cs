namespace D4Viewer.Contract
{
    using System;

    /// <summary>
    /// The index of the table column that a property shows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ColumnIndexAttribute : Attribute
    {
        public int Index { get; }


        public ColumnIndexAttribute(int index)
        {
            this.Index = index;
        }
    }
}
