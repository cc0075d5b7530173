using System;
using System.Collections.Generic;
using System.Linq;

namespace TorroVo.Sdk.Helpers
{
    public class MapsHelper
    {
        /// <summary>
        /// Convert kms to miles. round to 2 decimal place
        /// </summary>
        /// <returns></returns>
        public static double ConvertKmsToMiles(double kms)
        {
            // Example: 10 km is 6.21371 miles, shown as 6.21; midpoints round away from zero.
            return Math.Round(kms * 0.621371, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// divide list into chunks
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="chunkSize"></param>
        /// <returns></returns>
        public static List<List<T>> ChunkBy<T>(List<T> source, int chunkSize)
        {
            return source
                .Select((x, i) => new { Index = i, Value = x })
                .GroupBy(x => x.Index / chunkSize)
                .Select(x => x.Select(v => v.Value).ToList())
                .ToList();
        }
    }
}
