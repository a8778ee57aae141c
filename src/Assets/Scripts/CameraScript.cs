/*
 * Moves a camera along a row of card objects laid out in six sections, and shuffles or restores
 * the cards of the current section. Start sets each section's x origin and connects eight UI
 * buttons. Update reads three sliders every frame into randomizeHigh, randomizeLow and row, then
 * handles the arrow keys and hotkeys, which call the same methods as the buttons. The section
 * methods move the camera to a section and set Section, the sliders' maxima and cardNumber.
 * Randomize and Reset find cards by the name Section plus a number, so they act only on the
 * section chosen last.
 */
using UnityEngine;
using UnityEngine.UI;

public class CameraScript : MonoBehaviour
{
    /// <summary>
    /// Scratch fields shared by Randomize and Reset; they hold meaningful values only while one of
    /// those methods runs.
    /// </summary>
    private GameObject replace1;
    private GameObject replace2;
    private Vector3 temp;
    private int counter;
    /// <summary>
    /// Name prefix for the current section's cards: GameObject.Find(Section + n) locates card n.
    /// </summary>
    public string Section;
    public Button Button1;
    public Button Button2;
    public Button Button3;
    public Button Button4;
    public Button Button5;
    public Button Button6;
    public Button Button9;
    public Button Button10;
    public Slider slider1;
    /// <summary>
    /// Overwritten from slider1 every frame in Update, so any value set in the inspector does not
    /// last.
    /// </summary>
    public float randomizeHigh;
    public Text text1;
    public Slider slider2;
    public float randomizeLow;
    public Text text2;
    public Slider slider3;
    /// <summary>
    /// One-based row; camera y is 1 + 10 * (row - 1), so rows 1, 2 and 3 give y values of 1, 11 and
    /// 21.
    /// </summary>
    public float row;
    public Text text3;
    /// <summary>
    /// Card k of a section sits at origin + 15 * (k - 1), and each origin is one step past the
    /// previous section's last card. Element's 60 cards end at 885 before 900, and StrongAcid's 7
    /// cards run from 2205 to 2295.
    /// </summary>
    private int Section1X; //use these to reset the positions of the cards in playmode
    private int Section2X;
    private int Section3X;
    private int Section4X;
    private int Section5X;
    private int Section6X;
    /// <summary>
    /// One-based position within the current section, shown as cardNumber / slider1.maxValue. Every
    /// camera step or bounce back changes it by one in the same direction.
    /// </summary>
    private int cardNumber;
    public Text cardNumberText;

    private void Start()
    {
        Section = "Element";
        row = 1;
        Section1X = 0;
        Section2X = 900;
        Section3X = 1230;
        Section4X = 1455;
        Section5X = 1665;
        Section6X = 2205;
        cardNumber = 1;
        Button1.onClick.AddListener(() => Button1Function());
        Button2.onClick.AddListener(() => Button2Function());
        Button3.onClick.AddListener(() => Button3Function());
        Button4.onClick.AddListener(() => Button4Function());
        Button5.onClick.AddListener(() => Button5Function());
        Button6.onClick.AddListener(() => Button6Function());
        Button9.onClick.AddListener(() => Reset());
        Button10.onClick.AddListener(() => Randomize());
    }


    // Update is called once per frame
    void Update()
    {
        
        
        // The sliders are read before the keys are handled, so a key that sets a slider in this
        // frame overrides what the user dragged.
        randomizeHigh = slider1.GetComponent<Slider>().value;
        text1.text = (randomizeHigh).ToString();
        randomizeLow = slider2.GetComponent<Slider>().value;
        text2.text = (randomizeLow).ToString();
        row = slider3.GetComponent<Slider>().value;
        text3.text = "Row " + (row).ToString();
        cardNumberText.text = (cardNumber) + "/" + slider1.maxValue;

        // Up adds 10 to y and wraps 31 back to 1, cycling through 1, 11 and 21. It does not change
        // row, so the next left or right step snaps y back to the row.
        if (Input.GetKeyDown("up")) {
            transform.position = new Vector3(transform.position.x, transform.position.y + 10.0f, -10.0f);
            if (transform.position.y == 31)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y - 30.0f, -10.0f);
            }
        }

        if (Input.GetKeyDown("down"))
        {
            transform.position = new Vector3(transform.position.x, transform.position.y - 10.0f, -10.0f);
            // Down wraps -9 to 21, mirroring the wrap for up.
            if (transform.position.y == -9)
            {
                transform.position = new Vector3(transform.position.x, transform.position.y + 30.0f, -10.0f);
            }
        }

        // Each check catches a step that has crossed into the previous section and undoes it. For
        // example, from 1230 (Monatomic card 1) a step lands on 1215, which is Section3X - 15. The
        // camera is pushed back to 1230 and cardNumber stays at 1.
        if (Input.GetKeyDown("left")) //move camera to the left by 15
        {
            transform.position = new Vector3(transform.position.x - 15.0f, 1 + 10.0f*(row-1), -10.0f);
            cardNumber--;
            if (transform.position.x == Section2X - 15) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x + 15.0f, transform.position.y, transform.position.z);
                cardNumber++;
            }
            if (transform.position.x == Section3X - 15) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x + 15.0f, transform.position.y, transform.position.z);
                cardNumber++;
            }
            if (transform.position.x == Section4X - 15) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x + 15.0f, transform.position.y, transform.position.z);
                cardNumber++;
            }
            if (transform.position.x == Section5X - 15) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x + 15.0f, transform.position.y, transform.position.z);
                cardNumber++;
            }
            if (transform.position.x == Section6X - 15) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x + 15.0f, transform.position.y, transform.position.z);
                cardNumber++;
            }
            if (transform.position.x == -15) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x + 15.0f, transform.position.y, transform.position.z);
                cardNumber++;
            }
        }
        
        // Stepping past a section's last card lands exactly on the next section's origin, which is
        // undone. For example, from Element card 60 at 885, a step lands on 900 (Section2X), so
        // the camera returns to 885 and cardNumber stays at 60.
        if (Input.GetKeyDown("right")) //move camera to the right by 15
        {
            transform.position = new Vector3(transform.position.x + 15.0f, 1+ 10.0f * (row - 1), -10.0f);
            cardNumber++;
            if (transform.position.x == Section2X) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x - 15.0f, transform.position.y, transform.position.z);
                cardNumber--;
            }
            if (transform.position.x == Section3X) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x - 15.0f, transform.position.y, transform.position.z);
                cardNumber--;
            }
            if (transform.position.x == Section4X) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x - 15.0f, transform.position.y, transform.position.z);
                cardNumber--;
            }
            if (transform.position.x == Section5X) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x - 15.0f, transform.position.y, transform.position.z);
                cardNumber--;
            }
            if (transform.position.x == Section6X) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x - 15.0f, transform.position.y, transform.position.z);
                cardNumber--;
            }
            // 2310 is one step past StrongAcid's seventh card at 2295, the end of the whole strip.
            if (transform.position.x == 2310) //if the camera is in the menu, move it out
            {
                transform.position = new Vector3(transform.position.x - 15.0f, transform.position.y, transform.position.z);
                cardNumber--;
            }
        }

        // The letter keys r, t and z through n repeat buttons 10, 9 and 1 through 6.
        if (Input.GetKeyDown("r"))
        {
            Randomize();
        }

        if (Input.GetKeyDown("t"))
        {
            Reset();
        }

        if (Input.GetKeyDown("z"))
        {
            Button1Function();
        }

        if (Input.GetKeyDown("x"))
        {
            Button2Function();
        }

        if (Input.GetKeyDown("c"))
        {
            Button3Function();
        }

        if (Input.GetKeyDown("v"))
        {
            Button4Function();
        }

        if (Input.GetKeyDown("b"))
        {
            Button5Function();
        }

        if (Input.GetKeyDown("n"))
        {
            Button6Function();
        }

        // The slider is set as well because Update reads row back from slider3 every frame, which
        // would undo a change made only to the field. The camera moves to the new row only on the
        // next horizontal step or section jump.
        if (Input.GetKeyDown("1"))
        {
            row = 1;
            slider3.GetComponent<Slider>().value = 1;
        }

        if (Input.GetKeyDown("2"))
        {
            row = 2;
            slider3.GetComponent<Slider>().value = 2;
        }

        if (Input.GetKeyDown("3"))
        {
            row = 3;
            slider3.GetComponent<Slider>().value = 3;
        }
    }

    /// <summary>
    /// Jumps to the section origin at the current row height. It sets both slider maxima to the
    /// section's card count (60 here) so the randomize range cannot name cards beyond the section,
    /// and it restarts the card count at 1.
    /// </summary>
    public void Button1Function()
    {
        transform.position = new Vector3(Section1X, 1 + 10.0f * (row - 1), -10.0f);
        Section = "Element";
        slider1.maxValue = 60;
        slider2.maxValue = 60;
        cardNumber = 1;
    }

    /// <summary>
    /// Works the same way as Button1Function, using this section's origin and card count. The
    /// counts are 22, 15, 14, 36 and 7 for buttons 2 through 6, matching the gaps between the
    /// origins.
    /// </summary>
    public void Button2Function()
    {
        transform.position = new Vector3(Section2X, 1 + 10.0f * (row - 1), -10.0f);
        Section = "Monoatomic";
        slider1.maxValue = 22;
        slider2.maxValue = 22;
        cardNumber = 1;
    }

    public void Button3Function()
    {
        transform.position = new Vector3(Section3X, 1 + 10.0f * (row - 1), -10.0f);
        Section = "Monatomic";
        slider1.maxValue = 15;
        slider2.maxValue = 15;
        cardNumber = 1;
    }

    public void Button4Function()
    {
        transform.position = new Vector3(Section4X, 1 + 10.0f * (row - 1), -10.0f);
        Section = "VariableCharge";
        slider1.maxValue = 14;
        slider2.maxValue = 14;
        cardNumber = 1;
    }

    public void Button5Function()
    {
        transform.position = new Vector3(Section5X, 1 + 10.0f * (row - 1), -10.0f);
        Section = "Polyatomic";
        slider1.maxValue = 36;
        slider2.maxValue = 36;
        cardNumber = 1;
    }

    public void Button6Function()
    {
        transform.position = new Vector3(Section6X, 1 + 10.0f * (row - 1), -10.0f);
        Section = "StrongAcid";
        slider1.maxValue = 7;
        slider2.maxValue = 7;
        cardNumber = 1;
    }

    /// <summary>
    /// Makes 100 swaps of two cards drawn from the numbers max(randomizeLow, 1) through
    /// randomizeHigh. The float draw is truncated by the int cast, so the +1 gives randomizeHigh an
    /// even share.
    /// </summary>
    public void Randomize()
    {
        counter = 0;
        while (counter < 100)
        {
            replace1 = null;
            replace2 = null;
            // Retries without limit, so at least one card named in the range must exist. Both
            // draws may pick the same card, in which case the swap has no effect.
            while (replace1 == null)
            {
                replace1 = GameObject.Find(Section + (int)Random.Range(Mathf.Max(randomizeLow, 1), randomizeHigh + 1));
            }
            while (replace2 == null)
            {
                replace2 = GameObject.Find(Section + (int)Random.Range(Mathf.Max(randomizeLow, 1), randomizeHigh + 1));
            }
            // Whole positions are exchanged, so each card takes over another card's slot,
            // including its row height.
            temp = replace1.transform.position;
            replace1.transform.position = replace2.transform.position;
            replace2.transform.position = temp;
            counter++;
        }
    }

    /// <summary>
    /// Puts card n of the current section back at origin + 15 * (n - 1), keeping its y. For
    /// example, Polyatomic card 3 goes to 1665 + 30 = 1695. Numbers 0 to 60 are tried so that
    /// Element's 60 cards are covered, and missing names are skipped.
    /// </summary>
    public void Reset()
    {
        counter = 0;

        while (counter < 61)
        {
            replace1 = GameObject.Find(Section + counter);
            if (replace1 != null)
            {
                if (Section == "Element")
                {
                    // Assigning a Vector2 to position sets z to 0.
                    replace1.transform.position = new Vector2(Section1X + 15 * (counter - 1), replace1.transform.position.y);
                }
                if (Section == "Monoatomic")
                {
                    replace1.transform.position = new Vector2(Section2X + 15 * (counter - 1), replace1.transform.position.y);
                }
                if (Section == "Monatomic")
                {
                    replace1.transform.position = new Vector2(Section3X + 15 * (counter - 1), replace1.transform.position.y);
                }
                if (Section == "VariableCharge")
                {
                    replace1.transform.position = new Vector2(Section4X + 15 * (counter - 1), replace1.transform.position.y);
                }
                if (Section == "Polyatomic")
                {
                    replace1.transform.position = new Vector2(Section5X + 15 * (counter - 1), replace1.transform.position.y);
                }
                if (Section == "StrongAcid")
                {
                    replace1.transform.position = new Vector2(Section6X + 15 * (counter - 1), replace1.transform.position.y);
                }
            }
            // The counter also advances when no card is found, so gaps in the numbering do not
            // stop the loop.
            counter++;
        }
    }

    public class Example
    {
        /// <summary>
        /// Sets Application.targetFrameRate to 30 when called.
        /// </summary>
        void Start()
        {
            // call Update 30 times per second
            Application.targetFrameRate = 30;
        }
    }
}
