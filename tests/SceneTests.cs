/*
 * Drives the scene through Host.BuildScene and the script's public handlers, then checks what a
 * user would see: the Counter text, the ImagePic sprite name and the clips played. It also checks
 * the static selection the script hands to other scenes in numE, dspNo and jgKana. The clock moves
 * only inside Time.Pass, so auto-play timing is exact. Each test starts from a fresh BuildScene,
 * whose LoadScene empties the object list and the coroutine queue first.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Xunit;

// The script keeps its selection in statics and the stand-in has one clock, so the tests run one
// at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SceneTests
{
    /// <summary>
    /// Text such as "5 left": how many cards follow the current one.
    /// </summary>
    private static string Counter(AiueoScript script)
    {
        return script.Counter.GetComponent<Text>().text;
    }

    private static string Card(AiueoScript script)
    {
        // Null, not an exception, while no sprite is set; a card shows as prefix and index, such
        // as "Hi0" or "Ka5".
        return script.ImagePic.sprite?.name;
    }

    private static string[] Played(AiueoScript script)
    {
        // Never cleared here, so the count covers every clip since the scene was built.
        return script.gameObject.GetComponent<AudioSource>().played.Select(clip => clip.name).ToArray();
    }

    private static int[] Cards()
    {
        // Only the first numE entries belong to the selection; later entries are ignored.
        return AiueoScript.dspNo.Take(AiueoScript.numE).ToArray();
    }

    /// <summary>
    /// Start ticks the A row, five cards, and the slider's 1.0 gives the "1.0 s" speed.
    /// </summary>
    [Fact]
    public void OpeningTicksTheARowAndShowsMasa()
    {
        AiueoScript script = Host.BuildScene();

        Assert.True(script.toggleA.isOn);
        Assert.Equal("5 left", Counter(script));
        Assert.Equal("masa", Card(script));
        Assert.Equal("1.0 s", script.SpdTm.GetComponent<Text>().text);
        Assert.StartsWith("HIRAGANA Training\nNo. of Select 5", script.Message.GetComponent<Text>().text);
    }

    /// <summary>
    /// The cards come out in table order, not in the order the rows were ticked. The Ka row is 5 to
    /// 9 and Ya is 35 to 37, so ticking Ya before Ka still lists Ka first. A jgKana of 0 marks
    /// hiragana.
    /// </summary>
    [Fact]
    public void HiraganaRowsBuildTheSelectionInRowOrder()
    {
        AiueoScript script = Host.BuildScene();

        script.toggleYa.isOn = true;
        script.toggleA.isOn = false;
        script.toggleKa.isOn = true;

        Assert.Equal("8 left", Counter(script));
        Assert.Equal(new[] { 5, 6, 7, 8, 9, 35, 36, 37 }, Cards());
        Assert.All(AiueoScript.jgKana.Take(8), kana => Assert.Equal(0, kana));
    }

    /// <summary>
    /// The change button slides the pages to x -1500, clears the hiragana ticks and relabels
    /// itself. Pressing it again clears the katakana ticks and resets the card to masa.
    /// </summary>
    [Fact]
    public void KatakanaPageAndBack()
    {
        AiueoScript script = Host.BuildScene();

        script.PushChangeButton();
        Assert.False(script.toggleA.isOn);
        Assert.Equal("0 left", Counter(script));
        Assert.Equal(-1500f, script.panelPages.transform.localPosition.x);
        Assert.Equal("ひらがなへ", script.ChangeButton.GetComponentInChildren<Text>().text);

        script.ktoggleKa.isOn = true;
        script.PushStepButton();
        Assert.Equal("Ka5", Card(script));
        Assert.Equal(1, AiueoScript.jgKana[0]);

        script.PushChangeButton();
        Assert.False(script.ktoggleKa.isOn);
        Assert.Equal("masa", Card(script));
        Assert.Equal(0f, script.panelPages.transform.localPosition.x);
        Assert.Equal("カタカナへ", script.ChangeButton.GetComponentInChildren<Text>().text);
        Assert.StartsWith("HIRAGANA", script.Message.GetComponent<Text>().text);
    }

    /// <summary>
    /// Ticking Hi1 and Ka1 selects hiragana 1 and 39 and then katakana 0 and 30, hiragana first.
    /// Leaving the page clears both ticks and empties the selection.
    /// </summary>
    [Fact]
    public void ConfusablePageMixesBothScriptsAndGoesBack()
    {
        AiueoScript script = Host.BuildScene();

        script.PushOptionButton1();
        Assert.False(script.toggleA.isOn);
        Assert.Equal(-3000f, script.panelPages.transform.localPosition.x);
        Assert.Equal("MAIN", script.ChangeButton.GetComponentInChildren<Text>().text);

        script.toggleHi1.isOn = true;
        script.toggleKa1.isOn = true;
        string[] shown = new string[4];
        for (int i = 0; i < 4; i++)
        {
            script.PushStepButton();
            shown[i] = Card(script);
        }
        Assert.Equal(new[] { "Hi1", "Hi39", "Ka0", "Ka30" }, shown);

        script.PushOptionButton1();
        Assert.False(script.toggleHi1.isOn);
        Assert.False(script.toggleKa1.isOn);
        Assert.Equal(0f, script.panelPages.transform.localPosition.x);
        Assert.Equal("0 left", Counter(script));
    }

    /// <summary>
    /// All-on acts on the page in view: the main page gives all 104 cards in order, and the
    /// confusable page gives its own 71.
    /// </summary>
    [Fact]
    public void AllOnAndAllOffCoverThePageShowing()
    {
        AiueoScript script = Host.BuildScene();

        script.ButtonAllON();
        Assert.Equal("104 left", Counter(script));
        Assert.Equal(Enumerable.Range(0, 104), Cards());
        script.ButtonAllOFF();
        Assert.Equal("0 left", Counter(script));

        script.PushOptionButton1();
        script.ButtonAllON();
        Assert.True(script.toggleHi15.isOn);
        Assert.True(script.toggleKa11.isOn);
        Assert.Equal("71 left", Counter(script));
        script.ButtonAllOFF();
        Assert.False(script.toggleKa11.isOn);
        Assert.Equal("0 left", Counter(script));
    }

    /// <summary>
    /// Each step shows the next card and plays its clip. After the fifth of five the count reads "0
    /// left", and a sixth step wraps to the first.
    /// </summary>
    [Fact]
    public void StepShowsCardPlaysSoundAndWrapsAfterTheLast()
    {
        AiueoScript script = Host.BuildScene();

        script.PushStepButton();
        Assert.Equal("Hi0", Card(script));
        Assert.Equal(new[] { "Clip0" }, Played(script));
        Assert.Equal("4 left", Counter(script));

        for (int i = 0; i < 4; i++)
        {
            script.PushStepButton();
        }
        Assert.Equal("Hi4", Card(script));
        Assert.Equal("0 left", Counter(script));
        script.PushStepButton();
        Assert.Equal("Hi0", Card(script));
        Assert.Equal("4 left", Counter(script));
    }

    /// <summary>
    /// With a 1 s interval, 2.5 s shows Hi1 with "3 left". By 7.5 s the last card, Hi4, is up, the
    /// label is back to AUTO and five clips have played.
    /// </summary>
    [Fact]
    public void AutoShowsACardEachIntervalAndStopsAtTheEnd()
    {
        AiueoScript script = Host.BuildScene();
        Text auto = script.AutoButton.GetComponentInChildren<Text>();

        script.PushAutoButton();
        Assert.Equal("STOP", auto.text);
        Time.Pass(2.5);
        Assert.Equal("Hi1", Card(script));
        Assert.Equal("3 left", Counter(script));

        Time.Pass(5);
        Assert.Equal("Hi4", Card(script));
        Assert.Equal("AUTO", auto.text);
        Assert.Equal(5, Played(script).Length);
    }

    /// <summary>
    /// A+Ka gives 10 cards. Stopping after two cards holds "8 left" through 3 more seconds. A quick
    /// stop and start must leave one loop: three cards in the next 3.7 s reach "5 left", and a
    /// second loop would push it lower.
    /// </summary>
    [Fact]
    public void StopEndsAutoAndRestartingRunsOneLoop()
    {
        AiueoScript script = Host.BuildScene();
        script.toggleKa.isOn = true;

        script.PushAutoButton();
        Time.Pass(2.5);
        script.PushAutoButton();
        Time.Pass(3);
        Assert.Equal("8 left", Counter(script));
        Assert.Equal(2, Played(script).Length);

        script.PushAutoButton();
        Time.Pass(1.5);
        script.PushAutoButton();
        script.PushAutoButton();
        Time.Pass(2.2);
        Assert.Equal("5 left", Counter(script));
    }

    /// <summary>
    /// With nothing ticked, auto shows no card and paints the message pure red.
    /// </summary>
    [Fact]
    public void AutoWithNothingSelectedShowsARedPrompt()
    {
        AiueoScript script = Host.BuildScene();
        script.toggleA.isOn = false;

        script.PushAutoButton();
        Time.Pass(3);

        Text message = script.Message.GetComponent<Text>();
        Assert.Equal(new Color(1.0f, 0.0f, 0.0f, 1.0f), message.color);
        Assert.Contains("Please select", message.text);
        Assert.Equal("AUTO", script.AutoButton.GetComponentInChildren<Text>().text);
        Assert.Equal("masa", Card(script));
    }

    /// <summary>
    /// At 0.5 s, 1.2 s is enough for two cards, leaving "3 left".
    /// </summary>
    [Fact]
    public void SliderSetsTheSpeedOfAuto()
    {
        AiueoScript script = Host.BuildScene();

        GameObject.Find("Slider").GetComponent<Slider>().value = 0.5f;
        Assert.Equal("0.5 s", script.SpdTm.GetComponent<Text>().text);
        Assert.Contains("Display Speed  0.5 s", script.Message.GetComponent<Text>().text);

        script.PushAutoButton();
        Time.Pass(1.2);
        Assert.Equal("3 left", Counter(script));
    }

    /// <summary>
    /// Three steps over 10 cards leave "7 left". Neither a speed change nor a sound toggle moves
    /// the position.
    /// </summary>
    [Fact]
    public void CounterKeepsThePositionWhenSpeedOrSoundChanges()
    {
        AiueoScript script = Host.BuildScene();
        script.toggleKa.isOn = true;
        for (int i = 0; i < 3; i++)
        {
            script.PushStepButton();
        }

        GameObject.Find("Slider").GetComponent<Slider>().value = 0.5f;
        Assert.Equal("7 left", Counter(script));
        script.PushSound();
        Assert.Equal("7 left", Counter(script));
        script.PushStepButton();
        Assert.Equal("6 left", Counter(script));
    }

    /// <summary>
    /// Order is compared after sorting, since the shuffle differs run to run. Turning random off
    /// restores 0 to 9 exactly.
    /// </summary>
    [Fact]
    public void RandomShufflesTheSelectionAndOffGivesTheOrderBack()
    {
        AiueoScript script = Host.BuildScene();
        script.toggleKa.isOn = true;

        script.PushRandom();
        Assert.Equal("randomON", script.RandomButton.GetComponent<Image>().sprite.name);
        Assert.Equal(Enumerable.Range(0, 10), Cards().OrderBy(kana => kana));

        script.PushRandom();
        Assert.Equal("randomOFF", script.RandomButton.GetComponent<Image>().sprite.name);
        Assert.Equal(Enumerable.Range(0, 10), Cards());
    }

    /// <summary>
    /// Sorting the (script, index) pairs shows the shuffle moves each pair as one unit, so no index
    /// swaps between hiragana and katakana.
    /// </summary>
    [Fact]
    public void RandomKeepsEachCardsScriptOnTheConfusablePage()
    {
        AiueoScript script = Host.BuildScene();
        script.PushOptionButton1();
        script.toggleHi1.isOn = true;
        script.toggleKa1.isOn = true;

        script.PushRandom();

        var pairs = Enumerable.Range(0, 4).Select(i => (AiueoScript.jgKana[i], AiueoScript.dspNo[i])).OrderBy(pair => pair);
        Assert.Equal(new[] { (0, 1), (0, 39), (1, 0), (1, 30) }, pairs);
    }

    [Fact]
    public void SoundOffPlaysNoClip()
    {
        AiueoScript script = Host.BuildScene();

        script.PushSound();
        script.PushStepButton();

        Assert.Equal("soundOFF", script.SoundButton.GetComponent<Image>().sprite.name);
        Assert.Empty(Played(script));
        Assert.Equal("Hi0", Card(script));
    }

    /// <summary>
    /// The game scene gets the 10 cards in some shuffled order, so the check sorts them first.
    /// </summary>
    [Fact]
    public void GameHandsOnAShuffledList()
    {
        AiueoScript script = Host.BuildScene();
        script.toggleKa.isOn = true;

        script.PushGameButton();

        Assert.Equal("GameScene", SceneManager.loadedScene);
        Assert.Equal(10, AiueoScript.numE);
        Assert.Equal(Enumerable.Range(0, 10), Cards().OrderBy(kana => kana));
    }

    /// <summary>
    /// An exact comparison: the game must not shuffle again a list random has already shuffled.
    /// </summary>
    [Fact]
    public void GameKeepsAListAlreadyShuffled()
    {
        AiueoScript script = Host.BuildScene();
        script.ButtonAllON();
        script.PushRandom();
        int[] shuffled = Cards();

        script.PushGameButton();

        Assert.Equal(shuffled, Cards());
    }

    /// <summary>
    /// A fresh build before each press: after the first press the loaded scene is no longer
    /// AiueoScene.
    /// </summary>
    [Fact]
    public void BackAndPronunciationLoadTheirScenes()
    {
        Host.BuildScene().PushBackButton();
        Assert.Equal("StartScene", SceneManager.loadedScene);

        Host.BuildScene().PushOptionButton2();
        Assert.Equal("Pronunciation", SceneManager.loadedScene);
    }
}
