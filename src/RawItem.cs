namespace velleTo
{
    /// <summary>
    /// One block of registers read from a meter, from its start address on. A failed read leaves
    /// Data null, and Count then throws, which makes DataItem.ProcessData return false.
    /// </summary>
    internal class RawItem
    {
        private int _StartAddress;
        private ushort[] _Data;

        public RawItem(int pStartAddress, ushort[] pData)
        {
            _StartAddress = pStartAddress;
            _Data = pData;
        }

        public int StartAddress
        {
            get { return _StartAddress; }
        }

        public ushort[] Data
        {
            get { return _Data; }
        }

        public int Count
        {
            get { return _Data.Length; }
        }
    }
}
