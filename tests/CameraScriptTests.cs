/*
 * Xunit tests that drive CameraScript through Host the same way the example does. Each test
 * presses keys, clicks buttons or sets sliders, then checks the camera's position, section and
 * texts, or the x positions of the Element cards. They cover section jumps, stepping and its
 * limits, row wrapping, shuffling a low-to-high span of cards, and resetting it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// The scene is global, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CameraScriptTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test starts from a fresh scene built by
    /// BuildScene.
    /// </summary>
    private CameraScript camera = Host.BuildScene();

    // Presses the keys one frame each, then runs one frame with nothing pressed so the texts catch up.
    private void Press(params string[] keys)
    {
        foreach (string key in keys)
        {
            Host.Frame(camera, key);
        }
        Host.Frame(camera, null);
    }

    private static float[] ElementXs()
    {
        // Element1 to Element60 in number order, so any change of order shows as a changed array.
        return Enumerable.Range(1, 60).Select(number => GameObject.Find("Element" + number).transform.position.x).ToArray();
    }

    private void Shuffle()
    {
        // With high 20 and low 10, cards 10 to 20 are shuffled: array indices 9 to 19, eleven
        // cards.
        camera.slider1.value = 20;
        camera.slider2.value = 10;
        Press("r");
    }

    [Fact]
    public void SectionKeysAndButtonsMoveToTheSectionsFirstCard()
    {
        Press("b");
        // Polyatomic starts at 1665, and y 1 and z -10 come from the camera's starting position.
        Assert.Equal((1665f, 1f, -10f), (camera.transform.position.x, camera.transform.position.y, camera.transform.position.z));
        Assert.Equal("Polyatomic", camera.Section);
        Assert.Equal("1/36", camera.cardNumberText.text);

        Host.Click("Button2");
        Press();
        Assert.Equal(900f, camera.transform.position.x);
        Assert.Equal("Monoatomic", camera.Section);
        Assert.Equal("1/22", camera.cardNumberText.text);
    }

    [Fact]
    public void SteppingMovesCardByCardAndStopsAtTheSectionsEnds()
    {
        Press("right", "right");
        Assert.Equal(30f, camera.transform.position.x);
        Assert.Equal("3/60", camera.cardNumberText.text);

        Press("left", "left", "left");
        Assert.Equal(0f, camera.transform.position.x);
        Assert.Equal("1/60", camera.cardNumberText.text);

        // "n" goes to StrongAcid at 2205; seven steps would reach card 8, but stepping stops at
        // card 7: 2205 + 6 × 15 = 2295.
        Press("n", "right", "right", "right", "right", "right", "right", "right");
        Assert.Equal(2295f, camera.transform.position.x);
        Assert.Equal("7/7", camera.cardNumberText.text);
    }

    [Fact]
    public void RowsWrapAroundAndTheRowKeySetsTheRowForTheNextStep()
    {
        List<float> ys = new List<float>();
        for (int i = 0; i < 3; i++)
        {
            Press("up");
            ys.Add(camera.transform.position.y);
        }
        // Rows lie at y 1, 11 and 21, and going up from the top row wraps back to 1; down from row
        // 1 wraps to 21.
        Assert.Equal(new[] { 11f, 21f, 1f }, ys);

        Press("down");
        Assert.Equal(21f, camera.transform.position.y);

        // "2" only picks the row, and the following step applies it, giving y 11.
        Press("2", "right");
        Assert.Equal(11f, camera.transform.position.y);
        Assert.Equal("Row 2", camera.text3.text);
    }

    [Fact]
    public void RandomizeReordersOnlyTheCardsFromLowToHigh()
    {
        float[] before = ElementXs();
        Shuffle();
        float[] after = ElementXs();

        Assert.Equal("20", camera.text1.text);
        Assert.Equal("10", camera.text2.text);
        Assert.Equal(before.Take(9).Concat(before.Skip(20)), after.Take(9).Concat(after.Skip(20)));
        Assert.Equal(before.Skip(9).Take(11), after.Skip(9).Take(11).OrderBy(x => x));
        // An 11-card shuffle keeps its order with a chance of 1 in 39,916,800.
        Assert.NotEqual(before.Skip(9).Take(11), after.Skip(9).Take(11));

        // Low and high on the same card, the last or below the first: nothing to shuffle, and no hang.
        foreach (int same in new[] { 60, 0 })
        {
            camera.slider1.value = same;
            camera.slider2.value = same;
            // The ten-second wait turns an endless loop into a failed assertion rather than a hung
            // run.
            Assert.True(Task.Run(() => Press("r")).Wait(TimeSpan.FromSeconds(10)));
            Assert.Equal(after, ElementXs());
        }
    }

    [Fact]
    public void ResetPutsTheSectionsCardsBack()
    {
        // The laid-out positions 0, 15, …, 885.
        float[] start = Enumerable.Range(0, 60).Select(number => 15f * number).ToArray();
        Shuffle();
        Press("t");
        Assert.Equal(start, ElementXs());

        Shuffle();
        // No frame follows the click, so the reset must happen inside the button's listener
        // itself.
        Host.Click("Button9");
        Assert.Equal(start, ElementXs());
    }
}
