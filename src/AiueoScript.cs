/*
 * Drives a kana flash-card screen: toggles on three pages choose which kana rows make up a deck.
 * The deck is shown one card at a time, by hand or on a timer, and can be shuffled and handed to
 * another scene. Each rebuild goes through countChkHira, countChkKana or countChkMis, which fill
 * tempNo and jgKana2 in toggle order, copy them into the static dspNo and jgKana, set numE and
 * rewind num. OnTimer reads position num of those arrays to load an image and a clip, and
 * MessageBoard redraws the counter and status text from the shared flags. Random must run right
 * after a rebuild, because it consumes tempNo and jgKana2 while shuffling them into dspNo and
 * jgKana.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Collections.Generic;

public class AiueoScript : MonoBehaviour
{
    //ひらがな
    public Toggle toggleA, toggleKa, toggleSa, toggleTa, toggleNa, toggleHa, toggleMa, toggleYa, toggleRa, toggleWa;
    /// <summary>
    /// Voiced rows; in countChkHira each adds five cards, covering card indices 46 to 70.
    /// </summary>
    public Toggle toggleGa, toggleZa, toggleDa, toggleBa, togglePa;
    /// <summary>
    /// Contracted rows; each adds three cards, covering indices 71 to 103, so with every hiragana
    /// toggle on the deck has 104 cards.
    /// </summary>
    public Toggle toggleKya, toggleSha, toggleCha, toggleNya, toggleHya, toggleMya, toggleRya, toggleGya, toggleJa, toggleBya, togglePya;
    //カタカナ
    public Toggle ktoggleA, ktoggleKa, ktoggleSa, ktoggleTa, ktoggleNa, ktoggleHa, ktoggleMa, ktoggleYa, ktoggleRa, ktoggleWa;
    /// <summary>
    /// Katakana voiced rows map to the same indices 46 to 70 as the hiragana ones; only jgKana
    /// tells the two sets apart.
    /// </summary>
    public Toggle ktoggleGa, ktoggleZa, ktoggleDa, ktoggleBa, ktogglePa;
    /// <summary>
    /// Katakana contracted rows, indices 71 to 103, three cards each.
    /// </summary>
    public Toggle ktoggleKya, ktoggleSha, ktoggleCha, ktoggleNya, ktoggleHya, ktoggleMya, ktoggleRya, ktoggleGya, ktoggleJa, ktoggleBya, ktogglePya;
    //間違えやすい ひらがな・カタカナ
    public Toggle toggleHi1, toggleHi2, toggleHi3, toggleHi4, toggleHi5, toggleHi6, toggleHi7, toggleHi8, toggleHi9, toggleHi10, toggleHi11, toggleHi12, toggleHi13, toggleHi14, toggleHi15;
    /// <summary>
    /// toggleHi1 to toggleHi15 and toggleKa1 to toggleKa11 each stand for a fixed group of two to
    /// six card indices in countChkMis. Groups may share an index, so one card can occur more than
    /// once in a deck.
    /// </summary>
    public Toggle toggleKa1, toggleKa2, toggleKa3, toggleKa4, toggleKa5, toggleKa6, toggleKa7, toggleKa8, toggleKa9, toggleKa10, toggleKa11;

    /// <summary>
    /// Position of the next card to show. The count routines also borrow it as their fill counter
    /// and leave it at 0, so any deck rebuild restarts playback.
    /// </summary>
    private int num = 0;
    /// <summary>
    /// Indexed by card index 0 to 103, not by deck position, so a hiragana card and a katakana card
    /// with the same index play the same clip.
    /// </summary>
    public List<AudioClip> audioClip = new List<AudioClip>();
    /// <summary>
    /// Per deck position, 0 means an image with prefix Hi and 1 means prefix Ka. It is static, like
    /// dspNo and numE, so the values stay readable after SceneManager loads another scene.
    /// </summary>
    public static int[] jgKana = new int[105];
    /// <summary>
    /// Kana kind for each entry of tempNo, in the same order. Random shifts it left as it draws, so
    /// it holds the full deck only right after a count routine.
    /// </summary>
    private int[] jgKana2 = new int[105];
    /// <summary>
    /// Card index for each deck position in display order; the count routines fill it and Random
    /// reorders it.
    /// </summary>
    public static int[] dspNo = new int[105];
    private string[] hika = new string[105];
    private string[] hika2 = new string[105];
    /// <summary>
    /// True while auto play is stopped. GetLloop checks it before each wait, and OnTimer sets it
    /// when the deck runs out.
    /// </summary>
    private bool pauseFlg = true;
    /// <summary>
    /// Chooses between the hiragana and katakana wording in MessageBoard, and which set ButtonAllON
    /// and ButtonAllOFF act on.
    /// </summary>
    private bool hiraganaFlg = true;
    /// <summary>
    /// False while the mistakable-kana page is open; in MessageBoard and ButtonAllON/OFF it is
    /// checked before hiraganaFlg.
    /// </summary>
    private bool normalFlg = true;
    /// <summary>
    /// True when dspNo holds a shuffled deck; PushGameButton then keeps that order instead of
    /// shuffling again.
    /// </summary>
    private bool randomFlg = false;
    private bool soundFlg = true;
    /// <summary>
    /// Seconds between cards in auto play, copied from the slider.
    /// </summary>
    public float spdTime = 1.0f;

    // デフォルトのマサ 20161224
    public Sprite masa;
    public Sprite GameDsp;

    private AudioSource audioSource;
    public GameObject AutoButton;
    public GameObject ChangeButton;
    public GameObject Counter;
    public GameObject SpdTm;
    public GameObject Message;
    public GameObject RandomButton;
    public GameObject SoundButton;
    public GameObject GameButton;
    private int pageNo = 1;
    /// <summary>
    /// Number of cards in the current deck: 0 to 104 on the normal pages and at most 71 on the
    /// mistakable page. At 0, PushStepButton and PushAutoButton skip playback.
    /// </summary>
    public static int numE;
    /// <summary>
    /// Card indices in toggle order; both the sequential copy and Random read from it.
    /// </summary>
    private int[] tempNo = new int[105];
    private string Msg1;
    private string Msg2;
    private string Msg3;
    private string spdT;
    public Image ImagePic;
    public GameObject panelPages;
    public Sprite soundON;
    public Sprite soundOFF;
    public Sprite randomON;
    public Sprite randomOFF;
    private string []dspStr = new string[105];
    private string[] dspStr2 = new string[105];
    /// <summary>
    /// Image name prefix that OnTimer picks for the current card.
    /// </summary>
    private string jK;

    private Slider _slider;    //スライダー用

    // Use this for initialization
    void Start()
    {

        // Found by name, so the scene needs an object called Slider with a Slider component;
        // otherwise GetComponent is called on null and Start throws.
        _slider = GameObject.Find("Slider").GetComponent<Slider>();   //Sliderのスプライトをオブジェクトに登録

        // デフォルト画像の指定　20161224
        ImagePic = GameObject.Find("ImagePic").GetComponent<Image>();

        // Shows the default sprite until the first card is drawn.
        ImagePic.sprite = masa;

        // The AudioSource is added at runtime. OnTimer plays clips through PlayOneShot, so a new
        // clip does not cut off one that is still sounding.
        audioSource = gameObject.AddComponent<AudioSource>();

        // 20161224それぞれのチェックを外すへ変更

        HiraganaAllOFF();
        // The screen opens on the hiragana page with only the first row selected. Setting isOn
        // raises the toggle's onValueChanged when the value changes, so any handler attached to it
        // runs here.
        toggleA.isOn = true;

        Text text = Counter.GetComponent<Text>();
        // numE is static, so until a rebuild or MessageBoard updates it, this shows the size of
        // whatever deck was built last, even in an earlier visit to this scene.
        text.text = System.Convert.ToString(numE) + " left";

        // Pulls the slider's current value into spdTime and spdT, which MessageBoard prints.
        SliderChange();

        // These flags are set before the final MessageBoard so the status text starts with the
        // hiragana and sound-on wording.
        hiraganaFlg = true;
        soundFlg = true;
        Msg3 = "Sound ON";
        MessageBoard();
    }

    /// <summary>
    /// Runs auto play until the last card, or until STOP stops it by name, so no card comes after
    /// STOP.
    /// </summary>
    IEnumerator GetLloop()
    {
        // Each pass checks the flag, waits spdTime, then shows one card. When OnTimer sets
        // pauseFlg at the end of the deck, the next pass exits here.
        while (true)
        {

            if (pauseFlg == true)
            {
                // Restores the button label when the loop ends by itself after the last card.
                AutoButton.GetComponentInChildren<UnityEngine.UI.Text>().text = "AUTO";

                yield break;
            }
            // spdTime is read on every pass, so moving the slider during auto play changes the
            // next interval.
            yield return new WaitForSeconds(spdTime);
            OnTimer();
        }
    }

    /// <summary>
    /// Shows the card at position num, plays its clip if sound is on, advances num and updates the
    /// counter. Both callers only reach it with numE above 0.
    /// </summary>
    void OnTimer()
    {
        // jgKana picks the image set: with jgKana 1 and dspNo 7 at this position the path is
        // Images/Ka7, and with jgKana 0 it would be Images/Hi7.
        if (jgKana[num] == 0)
        {
            jK = "Hi";
        }
        else
        {
            jK = "Ka";
        }

        Sprite sprite = Resources.Load<Sprite>("Images/" + jK + dspNo[num]);    //20161224 キャンパスと画像の関連を外して

        ImagePic.sprite = sprite;

        // The clip index is the card index, so the sound does not depend on the kana kind.
        if (soundFlg == true)
        {
            audioSource.PlayOneShot(audioClip[dspNo[num]]);
        }
        num++;
        Text text = Counter.GetComponent<Text>();
        text.text = System.Convert.ToString(numE - num) + " left";

        // Wrap: with numE 5, the fifth card leaves num at 5 and the counter at 0 left. num then
        // returns to 0 and auto play stops, so the next step starts over from the first card.
        if (num >= numE)
        {
            num = 0;
            pauseFlg = true;
            AutoButton.GetComponentInChildren<UnityEngine.UI.Text>().text = "AUTO";
        }
    }

    /// <summary>
    /// Copies the slider value into spdTime and a one-decimal label, for example 2 gives "2.0 s",
    /// then refreshes the status text that includes it.
    /// </summary>
    public void SliderChange()
    {
        spdTime = _slider.value;
        spdT = string.Format("{0:F1}", spdTime) + " s";
        Text text = SpdTm.GetComponent<Text>();
        text.text = spdT;
        MessageBoard();
    }

    /// <summary>
    /// Loads StartScene; the static jgKana, dspNo and numE keep their values across the change.
    /// </summary>
    public void PushBackButton()
    {

        SceneManager.LoadScene("StartScene");

    }

    /// <summary>
    /// Steps one card by hand, with the same wrap and counter handling as auto play. With nothing
    /// selected it shows no card.
    /// </summary>
    public void PushStepButton()
    {
        // numE 0 means an empty deck; the step is then ignored without a prompt, unlike the auto
        // button.
        if (numE > 0)
        {
            OnTimer();
        }
    }

    /// <summary>
    /// Toggles auto play: one press starts GetLloop and relabels the button STOP, the next press
    /// stops it. With an empty deck it shows a red prompt instead, which the next MessageBoard call
    /// overwrites in blue.
    /// </summary>
    public void PushAutoButton()
    {
        if (numE > 0)
        {
            if (pauseFlg == true)
            {
                pauseFlg = false;
                AutoButton.GetComponentInChildren<UnityEngine.UI.Text>().text = "STOP";
                // Starting by name lets STOP end the loop with StopCoroutine by the same name.
                StartCoroutine("GetLloop");
            }
            else
            {
                pauseFlg = true;
                // pauseFlg is set together with the stop so the next press, which reads it, starts
                // playback again.
                StopCoroutine("GetLloop");
                AutoButton.GetComponentInChildren<UnityEngine.UI.Text>().text = "AUTO";
            }
        }
        else
        {
            Msg1 = "選択してください。\n Please select ToggleButton";

            Text text = Message.GetComponent<Text>();
            text.color = new Color(1.0f, 0.0f, 0.0f, 1.0f);
            text.text = Msg1;

        }
    }

    /// <summary>
    /// Switches from the hiragana page to katakana, or from the katakana or mistakable page back to
    /// hiragana. The new page's toggles are cleared here and ChangePage clears the others, but the
    /// deck arrays are not rebuilt, so numE and dspNo stay as they were until a count routine runs.
    /// </summary>
    public void PushChangeButton()
    {

        // ひらがな選択状態でカタカナボタン押下

        // デフォルトのまさ　20161224

        ImagePic = GameObject.Find("ImagePic").GetComponent<Image>();

        ImagePic.sprite = masa;

        // Only the hiragana page goes on to katakana; the katakana and mistakable pages both take
        // the else branch.
        if (normalFlg == true && hiraganaFlg == true)
        {

            KatakanaAllOFF();

            pageNo = 2;
            // For page 2, ChangePage clears the hiragana and mistakable toggles and slides the
            // panel left by 1500 units.
            ChangePage();

            hiraganaFlg = false;
            ChangeButton.GetComponentInChildren<UnityEngine.UI.Text>().text = "ひらがなへ";

            // A page switch here clears random mode in both branches.
            randomFlg = false;

            MessageBoard();

            // ひらがなへ戻る

        }
        else
        {

            normalFlg = true;

            HiraganaAllOFF();

            pageNo = 1;
            ChangePage();

            ChangeButton.GetComponentInChildren<UnityEngine.UI.Text>().text = "カタカナへ";
            hiraganaFlg = true;
            randomFlg = false;

            MessageBoard();

        }
    }
    /// <summary>
    /// Enters the mistakable-kana page from a normal page, or returns from it to hiragana. Unlike
    /// PushChangeButton, it rebuilds the deck at once from the new page's toggles.
    /// </summary>
    public void PushOptionButton1()
    {
        if(normalFlg == true)
        {
            pageNo = 3;
            ChangePage();

            // normalFlg is cleared before countChkMis so that its MessageBoard call prints the
            // mistakable-kana wording.
            normalFlg = false;
            ChangeButton.GetComponentInChildren<UnityEngine.UI.Text>().text = "MAIN";

            countChkMis();
        }
        else
        {
            normalFlg = true;
            // Returning always lands on the hiragana page, even if the katakana page was open
            // before page 3.
            hiraganaFlg = true;

            pageNo = 1;
            ChangePage();

            ChangeButton.GetComponentInChildren<UnityEngine.UI.Text>().text = "かたかなへ";

            // countChkHira reads the hiragana toggles, which ChangePage cleared on entering page
            // 3.
            countChkHira();

        }
        
    }
    public void PushOptionButton2()
    {
        SceneManager.LoadScene("Pronunciation");
    }

    /// <summary>
    /// Hands the deck to GameScene through the static dspNo, jgKana and numE.
    /// </summary>
    public void PushGameButton()
    {

        // A deck already shuffled by PushRandom is passed on unchanged; otherwise it is rebuilt
        // from the current page and shuffled, so the game always gets a random order.
        if (randomFlg == false)
        {
            // CountCheck must come first: Random draws from tempNo and jgKana2, which hold the
            // full deck only right after a rebuild.
            CountCheck();

            Random();
        }

        SceneManager.LoadScene("GameScene");



    }

    /// <summary>
    /// Rebuilds the deck from the hiragana toggles and rewinds playback to the first card.
    /// </summary>
    public void PushToggleButton()
    {
        countChkHira();
    }
    /// <summary>
    /// Same for the katakana toggles, with kana kind 1.
    /// </summary>
    public void PushToggle2Button()
    {
        countChkKana();
    }
    /// <summary>
    /// Same for the mistakable-kana groups, with kind set per card.
    /// </summary>
    public void PushToggle3Button()
    {
        countChkMis();
    }

    void Update()
    {
    }

    /// <summary>
    /// Clears the toggles of the pages not shown and moves panelPages so the chosen page is in
    /// view, at x 0, -1500 or -3000 for pages 1, 2 and 3. The page shown keeps its own toggles;
    /// PushChangeButton clears those beforehand.
    /// </summary>
    void ChangePage()
    {
        switch (pageNo)
        {
            case 1:
                KatakanaAllOFF();                       //20161224
                EasyMisHiraganaAllOFF();
                EasyMisKatakanaAllOFF();                //20161224

                panelPages.transform.localPosition = new Vector3(0f, 0f, 0f);

                break;

            case 2:
                HiraganaAllOFF();                       //20161224
                EasyMisHiraganaAllOFF();
                EasyMisKatakanaAllOFF();

                panelPages.transform.localPosition = new Vector3(-1500, 0f, 0f);

                break;
            case 3:
                HiraganaAllOFF();                       //20161224
                KatakanaAllOFF();

                panelPages.transform.localPosition = new Vector3(-3000, 0f, 0f);

                break;

            // Any other pageNo leaves the panel and toggles unchanged and only logs a line.
            default:
                print("Incorrect intelligence level.");
                break;
        }
    }
    /// <summary>
    /// Builds the hiragana deck: each selected row appends its card indices to tempNo in fixed row
    /// order, numE becomes the total, and the list is copied to dspNo with kana kind 0. For
    /// example, with only toggleA and toggleKa on, tempNo holds 0 to 9 and numE is 10.
    /// </summary>
    void countChkHira()
    {
        // Clears slots 0 to 103; only the first numE slots are read afterwards.
        for (int i = 0; i < 104; i++)
        {
            tempNo[i] = 0;
        }

        num = 0;

        // Five-kana rows add five indices, while Ya, Wa and each contracted row add three. With
        // every row on, the indices run 0 to 103 with none repeated.
        if (toggleA.isOn)
        {
            tempNo[num++] = 0;
            tempNo[num++] = 1;
            tempNo[num++] = 2;
            tempNo[num++] = 3;
            tempNo[num++] = 4;
        }
        if (toggleKa.isOn)
        {
            tempNo[num++] = 5;
            tempNo[num++] = 6;
            tempNo[num++] = 7;
            tempNo[num++] = 8;
            tempNo[num++] = 9;
        }
        if (toggleSa.isOn)
        {
            tempNo[num++] = 10;
            tempNo[num++] = 11;
            tempNo[num++] = 12;
            tempNo[num++] = 13;
            tempNo[num++] = 14;
        }
        if (toggleTa.isOn)
        {
            tempNo[num++] = 15;
            tempNo[num++] = 16;
            tempNo[num++] = 17;
            tempNo[num++] = 18;
            tempNo[num++] = 19;
        }
        if (toggleNa.isOn)
        {
            tempNo[num++] = 20;
            tempNo[num++] = 21;
            tempNo[num++] = 22;
            tempNo[num++] = 23;
            tempNo[num++] = 24;
        }
        if (toggleHa.isOn)
        {
            tempNo[num++] = 25;
            tempNo[num++] = 26;
            tempNo[num++] = 27;
            tempNo[num++] = 28;
            tempNo[num++] = 29;
        }
        if (toggleMa.isOn)
        {
            tempNo[num++] = 30;
            tempNo[num++] = 31;
            tempNo[num++] = 32;
            tempNo[num++] = 33;
            tempNo[num++] = 34;
        }
        if (toggleYa.isOn)
        {
            tempNo[num++] = 35;
            tempNo[num++] = 36;
            tempNo[num++] = 37;
        }
        if (toggleRa.isOn)
        {
            tempNo[num++] = 38;
            tempNo[num++] = 39;
            tempNo[num++] = 40;
            tempNo[num++] = 41;
            tempNo[num++] = 42;
        }
        if (toggleWa.isOn)
        {
            tempNo[num++] = 43;
            tempNo[num++] = 44;
            tempNo[num++] = 45;
        }
        if (toggleGa.isOn)
        {
            tempNo[num++] = 46;
            tempNo[num++] = 47;
            tempNo[num++] = 48;
            tempNo[num++] = 49;
            tempNo[num++] = 50;
        }
        if (toggleZa.isOn)
        {
            tempNo[num++] = 51;
            tempNo[num++] = 52;
            tempNo[num++] = 53;
            tempNo[num++] = 54;
            tempNo[num++] = 55;
        }
        if (toggleDa.isOn)
        {
            tempNo[num++] = 56;
            tempNo[num++] = 57;
            tempNo[num++] = 58;
            tempNo[num++] = 59;
            tempNo[num++] = 60;
        }
        if (toggleBa.isOn)
        {
            tempNo[num++] = 61;
            tempNo[num++] = 62;
            tempNo[num++] = 63;
            tempNo[num++] = 64;
            tempNo[num++] = 65;
        }
        if (togglePa.isOn)
        {
            tempNo[num++] = 66;
            tempNo[num++] = 67;
            tempNo[num++] = 68;
            tempNo[num++] = 69;
            tempNo[num++] = 70;
        }
        if (toggleKya.isOn)
        {
            tempNo[num++] = 71;
            tempNo[num++] = 72;
            tempNo[num++] = 73;
        }
        if (toggleSha.isOn)
        {
            tempNo[num++] = 74;
            tempNo[num++] = 75;
            tempNo[num++] = 76;
        }
        if (toggleCha.isOn)
        {
            tempNo[num++] = 77;
            tempNo[num++] = 78;
            tempNo[num++] = 79;
        }
        if (toggleNya.isOn)
        {
            tempNo[num++] = 80;

            tempNo[num++] = 81;
            tempNo[num++] = 82;
        }
        if (toggleHya.isOn)
        {
            tempNo[num++] = 83;
            tempNo[num++] = 84;
            tempNo[num++] = 85;
        }
        if (toggleMya.isOn)
        {
            tempNo[num++] = 86;
            tempNo[num++] = 87;
            tempNo[num++] = 88;
        }
        if (toggleRya.isOn)
        {
            tempNo[num++] = 89;
            tempNo[num++] = 90;
            tempNo[num++] = 91;
        }
        if (toggleGya.isOn)
        {
            tempNo[num++] = 92;
            tempNo[num++] = 93;
            tempNo[num++] = 94;
        }
        if (toggleJa.isOn)
        {
            tempNo[num++] = 95;
            tempNo[num++] = 96;
            tempNo[num++] = 97;
        }
        if (toggleBya.isOn)
        {
            tempNo[num++] = 98;
            tempNo[num++] = 99;
            tempNo[num++] = 100;
        }
        if (togglePya.isOn)
        {
            tempNo[num++] = 101;
            tempNo[num++] = 102;
            tempNo[num++] = 103;
        }

        // num was the fill count and becomes the deck size.
        numE = num;

        for (int i = 0; i < numE; i++)
        {
            dspNo[i] = tempNo[i];
            jgKana[i] = 0;
            jgKana2[i] = 0;
        }
        // Rewinds playback to the first card of the new deck. Any rebuild also drops a shuffle, so
        // randomFlg is cleared, and hiraganaFlg selects the hiragana wording.
        num = 0;
        hiraganaFlg = true;
        randomFlg = false;

        MessageBoard();
    }
    /// <summary>
    /// Uses the same index layout as countChkHira but reads the katakana toggles, so an index here
    /// loads a Ka image and the clip of the matching hiragana index.
    /// </summary>
    void countChkKana()
    {
        for (int i = 0; i < 104; i++)
        {
            tempNo[i] = 0;
        }

        num = 0;

        if (ktoggleA.isOn)
        {
            tempNo[num++] = 0;
            tempNo[num++] = 1;
            tempNo[num++] = 2;
            tempNo[num++] = 3;
            tempNo[num++] = 4;
        }
        if (ktoggleKa.isOn)
        {
            tempNo[num++] = 5;
            tempNo[num++] = 6;
            tempNo[num++] = 7;
            tempNo[num++] = 8;
            tempNo[num++] = 9;
        }
        if (ktoggleSa.isOn)
        {
            tempNo[num++] = 10;
            tempNo[num++] = 11;
            tempNo[num++] = 12;
            tempNo[num++] = 13;
            tempNo[num++] = 14;
        }
        if (ktoggleTa.isOn)
        {
            tempNo[num++] = 15;
            tempNo[num++] = 16;
            tempNo[num++] = 17;
            tempNo[num++] = 18;
            tempNo[num++] = 19;
        }
        if (ktoggleNa.isOn)
        {
            tempNo[num++] = 20;
            tempNo[num++] = 21;
            tempNo[num++] = 22;
            tempNo[num++] = 23;
            tempNo[num++] = 24;
        }
        if (ktoggleHa.isOn)
        {
            tempNo[num++] = 25;
            tempNo[num++] = 26;
            tempNo[num++] = 27;
            tempNo[num++] = 28;
            tempNo[num++] = 29;
        }
        if (ktoggleMa.isOn)
        {
            tempNo[num++] = 30;
            tempNo[num++] = 31;
            tempNo[num++] = 32;
            tempNo[num++] = 33;
            tempNo[num++] = 34;
        }
        if (ktoggleYa.isOn)
        {
            tempNo[num++] = 35;
            tempNo[num++] = 36;
            tempNo[num++] = 37;
        }
        if (ktoggleRa.isOn)
        {
            tempNo[num++] = 38;
            tempNo[num++] = 39;
            tempNo[num++] = 40;
            tempNo[num++] = 41;
            tempNo[num++] = 42;
        }
        if (ktoggleWa.isOn)
        {
            tempNo[num++] = 43;
            tempNo[num++] = 44;
            tempNo[num++] = 45;
        }
        if (ktoggleGa.isOn)
        {
            tempNo[num++] = 46;
            tempNo[num++] = 47;
            tempNo[num++] = 48;
            tempNo[num++] = 49;
            tempNo[num++] = 50;
        }
        if (ktoggleZa.isOn)
        {
            tempNo[num++] = 51;
            tempNo[num++] = 52;
            tempNo[num++] = 53;
            tempNo[num++] = 54;
            tempNo[num++] = 55;
        }
        if (ktoggleDa.isOn)
        {
            tempNo[num++] = 56;
            tempNo[num++] = 57;
            tempNo[num++] = 58;
            tempNo[num++] = 59;
            tempNo[num++] = 60;
        }
        if (ktoggleBa.isOn)
        {
            tempNo[num++] = 61;
            tempNo[num++] = 62;
            tempNo[num++] = 63;
            tempNo[num++] = 64;
            tempNo[num++] = 65;
        }
        if (ktogglePa.isOn)
        {
            tempNo[num++] = 66;
            tempNo[num++] = 67;
            tempNo[num++] = 68;
            tempNo[num++] = 69;
            tempNo[num++] = 70;
        }
        if (ktoggleKya.isOn)
        {
            tempNo[num++] = 71;
            tempNo[num++] = 72;
            tempNo[num++] = 73;
        }
        if (ktoggleSha.isOn)
        {
            tempNo[num++] = 74;
            tempNo[num++] = 75;
            tempNo[num++] = 76;
        }
        if (ktoggleCha.isOn)
        {
            tempNo[num++] = 77;
            tempNo[num++] = 78;
            tempNo[num++] = 79;
        }
        if (ktoggleNya.isOn)
        {
            tempNo[num++] = 80;
            tempNo[num++] = 81;
            tempNo[num++] = 82;
        }
        if (ktoggleHya.isOn)
        {
            tempNo[num++] = 83;
            tempNo[num++] = 84;
            tempNo[num++] = 85;
        }
        if (ktoggleMya.isOn)
        {
            tempNo[num++] = 86;
            tempNo[num++] = 87;
            tempNo[num++] = 88;
        }
        if (ktoggleRya.isOn)
        {
            tempNo[num++] = 89;
            tempNo[num++] = 90;
            tempNo[num++] = 91;
        }
        if (ktoggleGya.isOn)
        {
            tempNo[num++] = 92;
            tempNo[num++] = 93;
            tempNo[num++] = 94;
        }
        if (ktoggleJa.isOn)
        {
            tempNo[num++] = 95;
            tempNo[num++] = 96;
            tempNo[num++] = 97;
        }
        if (ktoggleBya.isOn)
        {
            tempNo[num++] = 98;
            tempNo[num++] = 99;
            tempNo[num++] = 100;
        }
        if (ktogglePya.isOn)
        {
            tempNo[num++] = 101;
            tempNo[num++] = 102;
            tempNo[num++] = 103;
        }

        numE = num;

        for (int i = 0; i < numE; i++)
        {
            dspNo[i] = tempNo[i];
            // Kind 1 for every card; OnTimer turns it into the Ka image prefix.
            jgKana[i] = 1;
            jgKana2[i] = 1;
        }

        num = 0;
        // Selects the katakana wording for MessageBoard and the katakana set for ButtonAllON/OFF.
        hiraganaFlg = false;
        randomFlg = false;

        MessageBoard();
    }

    /// <summary>
    /// Builds the mistakable-kana deck from fixed index groups, writing kind 0 or 1 into jgKana2
    /// for each card before its index goes into tempNo. Unlike the other two routines it mixes
    /// kinds in one deck and leaves hiraganaFlg alone; the caller sets normalFlg. With all 26
    /// groups on the deck has 71 cards, within the 105-slot arrays.
    /// </summary>
    void countChkMis()
    {
        for (int i = 0; i < 104; i++)
        {
            tempNo[i] = 0;
        }

        num = 0;

        // Each kind is written at slot num before the post-increment stores the index in the same
        // slot, so the two arrays stay aligned.
        if (toggleHi1.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 1;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 39;   //hiragana
            jgKana2[num] = 0;
        }
        if (toggleHi2.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 20;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 25;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 40;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 22;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 23;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 29;   //hiragana
        }
        if (toggleHi3.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 14;   //hiragana
            jgKana2[num] = 0;
            // Index 40 also appears in the toggleHi2 group, so with both on that card is shown
            // twice.
            tempNo[num++] = 40;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 42;   //hiragana
        }
        if (toggleHi4.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 0;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 4;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 33;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 24;   //hiragana
        }
        if (toggleHi5.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 17;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 38;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 16;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 42;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 2;   //hiragana
        }
        if (toggleHi6.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 8;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 25;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 29;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 21;   //hiragana
        }
        if (toggleHi7.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 43;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 41;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 23;   //hiragana
        }
        if (toggleHi8.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 22;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 33;   //hiragana
        }
        if (toggleHi9.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 10;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 6;   //hiragana
        }
        if (toggleHi10.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 1;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 9;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 21;   //hiragana
        }
        if (toggleHi11.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 12;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 32;   //hiragana
        }
        if (toggleHi12.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 15;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 21;   //hiragana
        }
        if (toggleHi13.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 16;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 38;   //hiragana
        }
        if (toggleHi14.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 30;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 34;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 37;   //hiragana
        }
        if (toggleHi15.isOn)
        {
            jgKana2[num] = 0;
            tempNo[num++] = 35;   //hiragana
            jgKana2[num] = 0;
            tempNo[num++] = 5;   //hiragana
        }
        // From here on the groups are katakana, kind 1, using the same numbering, so 0 here
        // becomes image Images/Ka0.
        if (toggleKa1.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 0;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 30;   //katakana
        }
        if (toggleKa2.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 2;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 43;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 27;   //katakana
        }
        if (toggleKa3.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 7;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 15;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 43;   //katakana
        }
        if (toggleKa4.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 9;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 36;   //katakana
        }
        if (toggleKa5.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 11;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 17;   //katakana
        }
        if (toggleKa6.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 12;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 22;   //katakana
        }
        if (toggleKa7.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 20;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 33;   //katakana
        }
        if (toggleKa8.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 22;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 44;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 38;   //katakana
        }
        if (toggleKa9.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 13;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 26;   //katakana
        }
        if (toggleKa10.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 14;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 45;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 39;   //katakana
        }
        if (toggleKa11.isOn)
        {
            jgKana2[num] = 1;
            tempNo[num++] = 16;   //katakana
            jgKana2[num] = 1;
            tempNo[num++] = 18;   //katakana
        }

        numE = num;

        // jgKana takes each card's kind. dspNo takes tempNo in either branch, so the kind is
        // carried only by jgKana.
        for (int i = 0; i < numE; i++)
        {
            jgKana[i] = jgKana2[i];
            if (jgKana2[i] == 0)
            {
                dspNo[i] = tempNo[i];
            }
            else
            {
                dspNo[i] = tempNo[i];
            }
        }

        // Rewinds playback; randomFlg is cleared because the deck is back in toggle order.
        num = 0;
        randomFlg = false;

        MessageBoard();
    }
    /// <summary>
    /// Rebuilds the deck for whichever page pageNo names; for any other pageNo it changes nothing.
    /// </summary>
    void CountCheck()
    {
        if (pageNo == 1)
        {
            countChkHira();
        }

        if (pageNo == 2)
        {
            countChkKana();
        }
        if (pageNo == 3)
        {
            countChkMis();
        }
    }

    /// <summary>
    /// Switches between sequential and shuffled order. Either way the deck is rebuilt first, which
    /// also rewinds playback; turning random on then shuffles the fresh list.
    /// </summary>
    public void PushRandom()
    {
        if (randomFlg == true)
        {
            randomFlg = false;
            CountCheck();
        }
        else
        {
            randomFlg = true;
            CountCheck();
            Random();
        }
    }
    /// <summary>
    /// Shuffles by drawing without replacement: each step picks a uniform slot among the remaining
    /// tempNo entries, moves it to the next deck position and closes the gap. With tempNo 5, 6, 7:
    /// Range(0, 3) gives 1, so dspNo[0] is 6 and tempNo becomes 5, 7; Range(0, 2) gives 0, so
    /// dspNo[1] is 5; the last draw gives 7. After this, tempNo and jgKana2 are used up.
    /// </summary>
    void Random()
    {
        int remainNo = numE;

        for (int i = 0; i < numE; i++)
        {
            // The full name is needed because the method Random hides UnityEngine.Random inside
            // this class. The int overload excludes its upper bound, so index stays below
            // remainNo.
            int index = UnityEngine.Random.Range(0, remainNo);

            dspNo[i] = tempNo[index];
            jgKana[i] = jgKana2[index];
            dspStr[i] = dspStr2[index];

            // Shifting left keeps the entries not yet drawn in slots 0 to remainNo - 1. The read
            // at j + 1 reaches at most slot numE, and numE never exceeds 104.
            for (int j = index; j < remainNo; j++)
            {
                tempNo[j] = tempNo[j + 1];
                jgKana2[j] = jgKana2[j + 1];
                dspStr2[j] = dspStr2[j + 1];
            }

            remainNo--;
        }
        randomFlg = true;
        MessageBoard();
    }
    /// <summary>
    /// Flips sound on or off. OnTimer checks soundFlg for each card, so the change applies from the
    /// next card; MessageBoard swaps the button icon.
    /// </summary>
    public void PushSound()
    {
        if (soundFlg == true)
        {
            soundFlg = false;
        }
        else
        {
            soundFlg = true;
        }
        MessageBoard();
    }
    /// <summary>
    /// Redraws the status text in blue, and the counter shows the cards still to come. Any red
    /// prompt is replaced.
    /// </summary>
    void MessageBoard()
    {
        // numE - num counts the cards not yet shown; for example, 10 cards with 3 shown reads "7
        // left".
        Text text = Counter.GetComponent<Text>();
        text.text = System.Convert.ToString(numE - num) + " left";

        // The mistakable-page wording is chosen before the hiragana or katakana wording.
        if (normalFlg == false)
        {
            Msg1 = "間違えやすい ひらがなカタカナ練習\nMisleading KANA No. of Select ";
        }
        else
        {
            if (hiraganaFlg == true)
            {
                Msg1 = "HIRAGANA Training\nNo. of Select ";
            }
            else
            {
                Msg1 = "KATAKANA Training\nNo. of Select ";
            }

        }
        if (randomFlg == true)
        {
            Msg2 = "Display Order Random";

            RandomButton.GetComponent<UnityEngine.UI.Image>().sprite = randomON;
        }
        else
        {
            Msg2 = "Display Order Sequential";

            RandomButton.GetComponent<UnityEngine.UI.Image>().sprite = randomOFF;
        }

        if (soundFlg == true)
        {
            Msg3 = "Sound ON";

            SoundButton.GetComponent<UnityEngine.UI.Image>().sprite = soundON;
        }
        else
        {
            Msg3 = "Sound OFF";

            SoundButton.GetComponent<UnityEngine.UI.Image>().sprite = soundOFF;
        }
        text = Message.GetComponent<Text>();
        text.color = new Color(0.0f, 0.0f, 1.0f, 1.0f);
        // Example: hiragana, 10 selected, 1.0 s, sequential, sound on gives five lines: "HIRAGANA
        // Training", "No. of Select 10", "Display Speed  1.0 s", "Display Order Sequential",
        // "Sound ON".
        text.text = Msg1 + numE + "\nDisplay Speed  " + spdT + "\n" + Msg2 + "\n" + Msg3;
    }
    /// <summary>
    /// Turns on every toggle of the current set, or both mistakable sets on page 3, and clears
    /// random mode. It sets the random icon itself because it does not call MessageBoard; nothing
    /// here rebuilds the deck or redraws the status text.
    /// </summary>
    public void ButtonAllON()
    {
        randomFlg = false;

        RandomButton.GetComponent<UnityEngine.UI.Image>().sprite = randomOFF;

        if (normalFlg == true)
        {
            if (hiraganaFlg == true)
            {
                HiraganaAllON();
            }
            else
            {
                KatakanaAllON();
            }
        }
        else
        {
            EasyMisHiraganaAllON();
            EasyMisKatakanaAllON();
        }
    }

    /// <summary>
    /// Mirrors ButtonAllON, switching every toggle of the current set off.
    /// </summary>
    public void ButtonAllOFF()
    {
        randomFlg = false;

        RandomButton.GetComponent<UnityEngine.UI.Image>().sprite = randomOFF;

        if (normalFlg == true)
        {
            if (hiraganaFlg == true)
            {
                HiraganaAllOFF();

            }
            else
            {
                KatakanaAllOFF();

            }
        }
        else
        {
            EasyMisHiraganaAllOFF();
            EasyMisKatakanaAllOFF();

        }
    }

    /// <summary>
    /// Sets all 26 hiragana row toggles on; ButtonAllON uses it on the hiragana page.
    /// </summary>
    void HiraganaAllON()
    {
        toggleA.isOn = true;
        toggleKa.isOn = true;
        toggleSa.isOn = true;
        toggleTa.isOn = true;
        toggleNa.isOn = true;
        toggleHa.isOn = true;
        toggleMa.isOn = true;
        toggleYa.isOn = true;
        toggleRa.isOn = true;
        toggleWa.isOn = true;
        toggleGa.isOn = true;
        toggleZa.isOn = true;
        toggleDa.isOn = true;
        toggleBa.isOn = true;
        togglePa.isOn = true;
        toggleKya.isOn = true;
        toggleSha.isOn = true;
        toggleCha.isOn = true;
        toggleNya.isOn = true;
        toggleHya.isOn = true;
        toggleMya.isOn = true;
        toggleRya.isOn = true;
        toggleGya.isOn = true;
        toggleJa.isOn = true;
        toggleBya.isOn = true;
        togglePya.isOn = true;
    }
    /// <summary>
    /// Called by Start before the first row is selected, by ChangePage for pages 2 and 3, by
    /// PushChangeButton and by ButtonAllOFF.
    /// </summary>
    void HiraganaAllOFF()
    {
        toggleA.isOn = false;
        toggleKa.isOn = false;
        toggleSa.isOn = false;
        toggleTa.isOn = false;
        toggleNa.isOn = false;
        toggleHa.isOn = false;
        toggleMa.isOn = false;
        toggleYa.isOn = false;
        toggleRa.isOn = false;
        toggleWa.isOn = false;
        toggleGa.isOn = false;
        toggleZa.isOn = false;
        toggleDa.isOn = false;
        toggleBa.isOn = false;
        togglePa.isOn = false;
        toggleKya.isOn = false;
        toggleSha.isOn = false;
        toggleCha.isOn = false;
        toggleNya.isOn = false;
        toggleHya.isOn = false;
        toggleMya.isOn = false;
        toggleRya.isOn = false;
        toggleGya.isOn = false;
        toggleJa.isOn = false;
        toggleBya.isOn = false;
        togglePya.isOn = false;
    }
    /// <summary>
    /// Sets all 26 katakana row toggles on, for ButtonAllON on the katakana page.
    /// </summary>
    void KatakanaAllON()
    {
        ktoggleA.isOn = true;
        ktoggleKa.isOn = true;
        ktoggleSa.isOn = true;
        ktoggleTa.isOn = true;
        ktoggleNa.isOn = true;
        ktoggleHa.isOn = true;
        ktoggleMa.isOn = true;
        ktoggleYa.isOn = true;
        ktoggleRa.isOn = true;
        ktoggleWa.isOn = true;
        ktoggleGa.isOn = true;
        ktoggleZa.isOn = true;
        ktoggleDa.isOn = true;
        ktoggleBa.isOn = true;
        ktogglePa.isOn = true;
        ktoggleKya.isOn = true;
        ktoggleSha.isOn = true;
        ktoggleCha.isOn = true;
        ktoggleNya.isOn = true;
        ktoggleHya.isOn = true;
        ktoggleMya.isOn = true;
        ktoggleRya.isOn = true;
        ktoggleGya.isOn = true;
        ktoggleJa.isOn = true;
        ktoggleBya.isOn = true;
        ktogglePya.isOn = true;
    }
    /// <summary>
    /// Clears the katakana rows when page 1 or 3 is shown, and before PushChangeButton opens page
    /// 2, so that page opens with nothing selected.
    /// </summary>
    void KatakanaAllOFF()
    {
        ktoggleA.isOn = false;
        ktoggleKa.isOn = false;
        ktoggleSa.isOn = false;
        ktoggleTa.isOn = false;
        ktoggleNa.isOn = false;
        ktoggleHa.isOn = false;
        ktoggleMa.isOn = false;
        ktoggleYa.isOn = false;
        ktoggleRa.isOn = false;
        ktoggleWa.isOn = false;
        ktoggleGa.isOn = false;
        ktoggleZa.isOn = false;
        ktoggleDa.isOn = false;
        ktoggleBa.isOn = false;
        ktogglePa.isOn = false;
        ktoggleKya.isOn = false;
        ktoggleSha.isOn = false;
        ktoggleCha.isOn = false;
        ktoggleNya.isOn = false;
        ktoggleHya.isOn = false;
        ktoggleMya.isOn = false;
        ktoggleRya.isOn = false;
        ktoggleGya.isOn = false;
        ktoggleJa.isOn = false;
        ktoggleBya.isOn = false;
        ktogglePya.isOn = false;
    }
    /// <summary>
    /// Sets all 15 hiragana mistake groups on; ButtonAllON pairs it with the katakana groups.
    /// </summary>
    void EasyMisHiraganaAllON()
    {
        toggleHi1.isOn = true;
        toggleHi2.isOn = true;
        toggleHi3.isOn = true;
        toggleHi4.isOn = true;
        toggleHi5.isOn = true;
        toggleHi6.isOn = true;
        toggleHi7.isOn = true;
        toggleHi8.isOn = true;
        toggleHi9.isOn = true;
        toggleHi10.isOn = true;
        toggleHi11.isOn = true;
        toggleHi12.isOn = true;
        toggleHi13.isOn = true;
        toggleHi14.isOn = true;
        toggleHi15.isOn = true;
    }
    /// <summary>
    /// Cleared by ChangePage when page 1 or 2 is shown, and by ButtonAllOFF on page 3.
    /// </summary>
    void EasyMisHiraganaAllOFF()
    {
        toggleHi1.isOn = false;
        toggleHi2.isOn = false;
        toggleHi3.isOn = false;
        toggleHi4.isOn = false;
        toggleHi5.isOn = false;
        toggleHi6.isOn = false;
        toggleHi7.isOn = false;
        toggleHi8.isOn = false;
        toggleHi9.isOn = false;
        toggleHi10.isOn = false;
        toggleHi11.isOn = false;
        toggleHi12.isOn = false;
        toggleHi13.isOn = false;
        toggleHi14.isOn = false;
        toggleHi15.isOn = false;
    }
    /// <summary>
    /// Sets all 11 katakana mistake groups on.
    /// </summary>
    void EasyMisKatakanaAllON()
    {
        toggleKa1.isOn = true;
        toggleKa2.isOn = true;
        toggleKa3.isOn = true;
        toggleKa4.isOn = true;
        toggleKa5.isOn = true;
        toggleKa6.isOn = true;
        toggleKa7.isOn = true;
        toggleKa8.isOn = true;
        toggleKa9.isOn = true;
        toggleKa10.isOn = true;
        toggleKa11.isOn = true;
    }
    /// <summary>
    /// Clears the 11 katakana mistake groups, on the same occasions as the hiragana groups.
    /// </summary>
    void EasyMisKatakanaAllOFF()
    {
        toggleKa1.isOn = false;
        toggleKa2.isOn = false;
        toggleKa3.isOn = false;
        toggleKa4.isOn = false;
        toggleKa5.isOn = false;
        toggleKa6.isOn = false;
        toggleKa7.isOn = false;
        toggleKa8.isOn = false;
        toggleKa9.isOn = false;
        toggleKa10.isOn = false;
        toggleKa11.isOn = false;
    }
}
