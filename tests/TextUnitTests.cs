/*
 * Checks GetTextUnit on a bare GameManager component, and runs the assembly's tests one at a time
 * because they share static state such as GameManager.Instance.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TextUnitTests
{
    [Theory]
    [InlineData(950.7, "950")]
    [InlineData(999, "999")]
    [InlineData(1000, "1K")]
    [InlineData(1500, "1.5K")]
    [InlineData(1234567, "1.23M")]
    [InlineData(2.5e6, "2.5M")]
    [InlineData(1e19, "10bb")]
    [InlineData(1E+22, "10cc")]
    public void GetTextUnitShortensByPowersOfAThousand(double value, string text)
    {
        GameManager gameManager = new GameObject("GameManager").AddComponent<GameManager>();
        Assert.Equal(text, gameManager.GetTextUnit(value));
    }
}
