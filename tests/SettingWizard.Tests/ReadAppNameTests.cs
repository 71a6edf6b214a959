using System.Collections.Generic;
using Xunit;

namespace Sony.PELVOVAN.Utility.Entertainment.SettingWizard.Tests
{
    public class ReadAppNameTests
    {
        [Fact]
        public void CompareAppNameAppendsOnlyNamesMissingFromTheFirstList()
        {
            Assert.Equal(new[] { "B", "a", "C" }, ReadAppName.CompareAppName(new[] { "B", "a" }, new[] { "a", "C" }));
        }

        [Fact]
        public void CompareAppNameFallsBackToTheOtherListWhenOneIsNullOrEmpty()
        {
            string[] names = { "A" };
            Assert.Same(names, ReadAppName.CompareAppName(null, names));
            Assert.Same(names, ReadAppName.CompareAppName(names, new string[0]));
            Assert.Null(ReadAppName.CompareAppName(new string[0], new string[0]));
        }

        [Fact]
        public void MakeAppNameInOrderSortsByFirstLetterIgnoringCase()
        {
            List<string> names = new List<string> { "delta", "Alpha", "charlie", "Bravo" };
            Assert.Equal(new[] { "Alpha", "Bravo", "charlie", "delta" }, ReadAppName.MakeAppNameInOrder(names));
        }
    }
}
