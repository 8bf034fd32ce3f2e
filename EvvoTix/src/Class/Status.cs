namespace EvvoTix.Class
{
    public class Status
    {
        /// <summary>
        /// The raw byte as given; no bit is decoded here.
        /// </summary>
        public byte Value { get; }

        public Status(byte value)
        {
            Value = value;
        }
    }
}
