using System.Collections.Generic;

namespace virtualMachine
{
    /// <summary>
    /// The values of one output line, one per bar. NaN marks a value that does not exist yet and
    /// is not drawn.
    /// </summary>
    public class valueList
    {
        private readonly List<float> values = new List<float>();

        public float this[int index]
        {
            get { return values[index]; }
        }

        public void Add(float value)
        {
            values.Add(value);
        }

        public int getLength()
        {
            return values.Count;
        }
    }
}
