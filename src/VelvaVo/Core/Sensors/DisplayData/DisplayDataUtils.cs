using System.Collections.Generic;
using System.Linq;

namespace VelvaVo.Core.Sensors.DisplayData
{
    public static class DisplayDataUtils
    {
        /// <summary>
        /// Merges the given lists (null ones are skipped) into one list in time order; samples
        /// at the same time keep the order of the lists.
        /// </summary>
        public static List<DisplayDataBase> CreateMasterDisplayDataList(params IEnumerable<DisplayDataBase>[] lists)
        {
            return lists.Where(list => list != null).SelectMany(list => list).OrderBy(d => d.ElapsedMinutes).ToList();
        }
    }
}
