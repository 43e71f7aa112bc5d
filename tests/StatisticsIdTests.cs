/*
 * Saves a GUID and reads it back through StatisticsManager, then checks that a stored value one
 * character short reads back as null.
 */
using System;
using StatisticsLib;
using Xunit;

namespace Tests
{
    [Collection("StatisticsManager")]
    public class StatisticsIdTests
    {
        [Fact]
        public void SavedGuidReadsBackAndAWrongLengthReadsAsNull()
        {
            string guid = Guid.NewGuid().ToString();
            StatisticsManager.SaveGUID(guid);
            Assert.Equal(guid, StatisticsManager.ReadGUID());

            StatisticsManager.SaveGUID(guid.Substring(1));
            Assert.Null(StatisticsManager.ReadGUID());
            // Saves the full GUID again so the stored id is not left truncated for later tests.
            StatisticsManager.SaveGUID(guid);
        }
    }
}
