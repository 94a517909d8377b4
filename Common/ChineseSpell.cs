using System.Text;

namespace Common
{
    /// <summary>
    /// 汉字转拼音首字母（用于文件名）
    /// </summary>
    public static class ChineseSpell
    {
        // GB2312一级汉字各声母区的起始区位码
        private static readonly int[] m_AreaCodes = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC,
            0xC2E8, 0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
        /// <summary>
        /// These 23 letters map onto 24 boundaries. Letter i covers codes from m_AreaCodes[i] up
        /// to, but not including, m_AreaCodes[i + 1]. No Pinyin initial is I, U or V.
        /// </summary>
        private const string m_Letters = "ABCDEFGHJKLMNOPQRSTWXYZ";

        /// <summary>
        /// 把字符串中的汉字换成拼音首字母，其他字符不变；null返回null
        /// </summary>
        public static string GetChineseSpell(string strText)
        {
            if (strText == null)
            {
                return null;
            }
            Encoding gb = Encoding.GetEncoding("gb2312");
            StringBuilder sb = new StringBuilder();
            foreach (char c in strText)
            {
                // ASCII characters pass through unchanged.
                if (c < 0x80)
                {
                    sb.Append(c);
                    continue;
                }
                byte[] bytes = gb.GetBytes(c.ToString());
                // This is a big-endian value, so bytes 0xB0 and 0xA1 give 0xB0A1. Characters that
                // do not encode to two bytes get 0, fall in no range and become '_'.
                int code = bytes.Length == 2 ? bytes[0] * 256 + bytes[1] : 0;
                char letter = '_';
                for (int i = 0; i < m_Letters.Length; i++)
                {
                    if (code >= m_AreaCodes[i] && code < m_AreaCodes[i + 1])
                    {
                        letter = m_Letters[i];
                        break;
                    }
                }
                sb.Append(letter);
            }
            return sb.ToString();
        }
    }
}
