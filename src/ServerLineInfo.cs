/*
 * One server line's zone, ID, name, player counts and status code, with checks derived from them.
 * GetLineStatus maps status 0 to NORMAL below 80% load and to HOT at or above it, status 1 to
 * IN_MAINTENANCE, and any other status or a non-positive maximum to NONE. CanConnect requires
 * status 0 and a line that IsFull does not report as full.
 */
namespace ETHotfix
{
    public class ServerLineInfo
    {
        public string ZoneCode { get; set; } = "";

        public int ZoneID { get; set; }

        public int LineID { get; set; }

        public string Name { get; set; } = "";

        public int PlayerCountMax { get; set; }

        public int PlayerCount { get; set; }

        /// <summary>
        /// Starts at 200, which GetLineStatus reports as NONE and CanConnect rejects until the
        /// status is set to 0.
        /// </summary>
        public int Status { get; set; } = 200;


        public LineStatus GetLineStatus()
        {
            LineStatus lineStatus = LineStatus.NONE;
          
            if (PlayerCountMax <= 0)
            {
                return lineStatus;
            }

            switch (Status)
            {
                case 0:
                    // Example: 79 of 100 gives 0.79, which is NORMAL; 80 of 100 gives 0.8, which
                    // is HOT.
                    if (PlayerCount/(PlayerCountMax*1.0f) < 0.8f)
                    {
                        lineStatus = LineStatus.NORMAL;
                    }
                    else
                    {
                        lineStatus = LineStatus.HOT;
                    }

                    break;
                case 1:
                    lineStatus = LineStatus.IN_MAINTENANCE;
                    break;
                default:
                    lineStatus = LineStatus.NONE;
                    break;
            }

            return lineStatus;
        }

        //服务器是否已经满人
        public bool IsFull()
        {
            // Zero players counts as not full, even when PlayerCountMax is 0 or less.
            if (PlayerCount == 0)
            {
                return false;
            }
            else
            {
                if (PlayerCount >= PlayerCountMax)
                {
                    return true;
                }
            }

            return false;
        }

        //判断服务器是否能链接
        public bool CanConnect()
        {
            if (Status != 0)
            {
                return false;
            }

            return !IsFull();
        }
    }
}
