namespace Protocol
{
    /// <summary>
    /// 协议封装: a two-byte head of ModuleID and EventID in front of the payload.
    /// </summary>
    public static class pro
    {
        public static byte[] getProtoData(in byte ModuleID, in byte EventID, byte[] payload, out byte[] head)
        {
            head = new byte[] { ModuleID, EventID };
            byte[] data = new byte[head.Length + payload.Length];
            head.CopyTo(data, 0);
            payload.CopyTo(data, head.Length);
            return data;
        }
    }
}
