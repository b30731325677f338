/*
 * Holds a mode's display name, byte code and minimum version; ToString returns the name so lists
 * and combo boxes show it directly.
 */
namespace mibeRio.BC
{
    internal class BCMode
    {
        private string _name;
        private byte _code;
        private float _minV;

        public BCMode(string p1, byte p2, float ver)
        {
            Name = p1;
            Code = p2;
            minV = ver;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public byte Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Set from the constructor's ver argument; this class does not compare it against
        /// anything.
        /// </summary>
        public float minV
        {
            get { return _minV; }
            set { _minV = value; }
        }

        public override string ToString()
        {
            return Name;
        }

    }
}
