namespace MIROZA.SolleTro
{
    public static class UintExtensions
    {
        /// <summary>
        /// 把 value 中 [offset, offset+width) 位设为 bits（与 Utils.SetValueOfBit 相同）
        /// </summary>
        public static uint SetValueOfBit(this uint value, int offset, int width, uint bits)
        {
            return Utils.SetValueOfBit(value, offset, width, (int)bits);
        }
    }
}
