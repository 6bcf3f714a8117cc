namespace CompactPumpe
{
    /// <summary>
    /// One queued frame: the command, its value for SendFrame's object overload and the write flag.
    /// </summary>
    public class WriteValue
    {
        public CommandSet set;
        public object value;
        public bool write;

        public WriteValue(CommandSet set, object value, bool write)
        {
            this.set = set;
            this.value = value;
            this.write = write;
        }
    }
}
