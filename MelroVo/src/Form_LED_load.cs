/*
 * Fills the LED settings form from the card data in _objMCU.ControlCard. The sign settings come
 * first and are turned into list indexes, scaled counts or check states. Then up to 32 program
 * texts are read in eight groups of four. Each text loses its first character and is read either
 * as a one-line title or, when it holds '#', as a multi-part text: an optional "/TC" part fills
 * the group's time controls, and the 'B'-separated pieces fill element rows. The four programs of
 * a group share one set of element lists and one time box, and the local row cursor i carries from
 * program to program within a group and restarts at each group. Loading stops at the first group
 * whose opening slot is null. Nothing is caught, so a malformed value throws out of the method
 * with every earlier control already set.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace MelroVo
{
    public partial class Form_LED : Form
    {
        
        /// <summary>
        /// 载入数据
        /// </summary>
        private void loaddata()
        {
            // The mode is stored from 1, so mode 1 selects the first entry. SelectedIndex accepts
            // -1 (no selection) up to Items.Count − 1 and throws ArgumentOutOfRangeException
            // outside that range. This holds for every index set in this method.
            comboBox_gBrightMode.SelectedIndex = _objMCU.ControlCard.gBrightMode - 1;
            // Stored as an ASCII digit character. Subtracting 0x30 ('0') gives the list index, so
            // '2' (0x32) selects entry 2, and a stored 0x2F or lower makes the index negative.
            comboBox_gLedSignColor.SelectedIndex = _objMCU.ControlCard.gLedSignColor - 0x30;
            // Width is shown in steps of 4, so a stored 128 shows as 32. The result must lie
            // within the control's Minimum..Maximum, or the Value setter throws
            // ArgumentOutOfRangeException.
            numericUpDown_gSignWidth.Value = _objMCU.ControlCard.gSignWidth / 4;
            // Height is shown in steps of 16, so a stored 32 shows as 2. The same Minimum..Maximum
            // range applies.
            numericUpDown_gSignHeight.Value = (_objMCU.ControlCard.gSignHeight) / 16;
            // Same digit-character storage as the colour above: subtract 0x30 to get the index.
            comboBox_gChangeColor.SelectedIndex = _objMCU.ControlCard.gChangeColor - 0x30;
            // Only the character '1' (0x31) ticks the box; '0', a zero value or any other value
            // leaves it clear.
            if (_objMCU.ControlCard.gChangeData == (char)0x31)
            {
                // Assigning Checked raises CheckedChanged only when the state actually changes, so
                // a handler on this box runs during loading only if the box was clear before.
                checkBox_gChangeData.Checked = true;
            }
            else
            {
                // This branch is needed so that a box ticked before loading is cleared when the
                // card holds anything other than '1'.
                checkBox_gChangeData.Checked = false;
            }
            // Same rule as above: only '1' (0x31) ticks the box.
            if (_objMCU.ControlCard.gChangeOE == (char)0x31)
            {
                // Example: the character '1' (0x31) ticks the box, while the number 1 (0x01) does
                // not equal 0x31 and leaves it clear.
                checkBox_gChangeOE.Checked = true;
            }
            else
            {
                // Both branches assign a value, so after this point the box matches the card
                // whatever the user left in it.
                checkBox_gChangeOE.Checked = false;
            }
            // Digit character, same 0x30 offset. The scan height and data direction below follow
            // the same rule.
            comboBox_gChangeScanMode.SelectedIndex = _objMCU.ControlCard.gChangeScanMode - 0x30;
            // A stored '0' selects the first scan-height entry and '3' the fourth. The list needs
            // more entries than the digit's value.
            comboBox_gChangeScanHeight.SelectedIndex = _objMCU.ControlCard.gChangeScanHeight - 0x30;
            // Setting SelectedIndex raises SelectedIndexChanged when the index changes, so
            // handlers on these lists run in the order the assignments appear here.
            comboBox_gChangeDataDirection.SelectedIndex = _objMCU.ControlCard.gChangeDataDirection - 0x30;
            // Stored as a plain number, not a digit character, so it is used as the index without
            // the 0x30 offset.
            comboBox_gBright.SelectedIndex = _objMCU.ControlCard.gBright;
            // Always set to the first entry; no card value is read for it.
            comboBox_gLanguageType.SelectedIndex = 0;


            // Both values are used as plain indexes with no offset; each must fall within its
            // list.
            comboBox_A_ProgramInMode.SelectedIndex = _objMCU.ControlCard.A_ProgramInMode;
            // Example: a stored 0 selects the first speed entry and a stored 4 the fifth.
            comboBox_A_Programspeed.SelectedIndex = _objMCU.ControlCard.A_Programspeed;

            // Row cursor into the element lists of the current group. Programs load in groups of
            // four: 1–4 fill the *1 controls, 5–8 the *2 controls, and so on up to 29–32 and the
            // *8 controls. Within a group, i keeps counting across the four programs, so program
            // 2's items land in the rows after program 1's. Example: if program 1 has 2 items and
            // program 2 has 3, program 1 fills rows 0–1 and program 2 fills rows 2–4.
            int i = 0;
            #region 加载程序1
            // Only the first program of each group (slots 0, 4, 8 … 28) is tested for null. A null
            // there returns from the whole method, so that group and every later group keep
            // whatever the form already shows. Slots 1–3 of a group are read without a test and
            // must hold a string, because Substring on null throws NullReferenceException.
            if (_objMCU.ControlCard.A_Program_Text[0] == null) { return; }
            else
            {
                // The first character of the stored text is dropped, and all parsing below works
                // on the rest. The stored text must hold at least one character, since for an
                // empty string Substring(1, -1) throws ArgumentOutOfRangeException. Example: a
                // 7-character text gives a 6-character str starting at its second character.
                string str = _objMCU.ControlCard.A_Program_Text[0].Substring(1, _objMCU.ControlCard.A_Program_Text[0].Length - 1);
                // Effects are stored from 1 and the list is indexed from 0, so effect 1 selects
                // the first entry. A stored 0 gives -1, which clears the selection; a value past
                // the list throws ArgumentOutOfRangeException.
                comboBox_Title1_0.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[0] - 1;
                // A text without '#' is a plain one-line title. It goes to the title box as it is,
                // and no time or item parsing is done. One or more '#' make it a multi-part text.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // This method only ever ticks these boxes. A box ticked before loading stays
                    // ticked even when the program turns out to be multi-part.
                    checkBox_title1_0.Checked = true;
                    // This branch does no 'B' split, so the group's element rows stay untouched
                    // and i does not move. The next program of the group starts filling at the
                    // same row. Any "/TC" inside such a text stays in the title as plain
                    // characters.
                    textBox_Title1_0.Text = str;
                }
                else//非单行文本  
                {

                    // Time is shown only when "/TC" occurs exactly once; none, or two or more,
                    // leave the time controls untouched.
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Each group has one time box, one time-format list and one
                        // display-address list, shared by its four programs. If several programs
                        // of a group carry time, the one loaded last sets them.
                        checkBox_Time1.Checked = true;
                        // Scans every character and does not stop at the first '/'. Each '/' found
                        // sets the title to the text in front of it and reads the time format from
                        // the character three places after it, so the last '/' in str decides
                        // both. Example: in "Hello/TC2#…" with no later '/', the slash at index 5
                        // gives the title "Hello" and reads str[8] = '2', which selects format 2.
                        // The character read must be a digit, or int.Parse throws FormatException.
                        // A '/' among the last three characters makes Substring throw
                        // ArgumentOutOfRangeException.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title1_0.Text = str.Substring(0, k); comboBox_time1.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress1.SelectedIndex = 0; } }
                    }

                    // Measured-value items are the pieces in front of each 'B'. The piece after
                    // the last 'B' is not an item, which is why the loops below stop at Length -
                    // 1. Any uppercase 'B' anywhere in the text, title included, also cuts the
                    // text here. The first piece starts at the beginning of str, so it still
                    // carries the title and the time part. Example: "xBy zBw" gives {"x", "y z",
                    // "w"}, which is two items. A text without 'B' gives one piece and no items.
                    string[] strr = str.Split('B');
                    // Rows are added only when this program has more items than there are rows
                    // left. For the first program of a group i is 0, so comparing with the whole
                    // Count equals comparing with the rows left.
                    if ((strr.Length - 1) > checkBox_Element1.Count)
                    {
                        // n is the number of rows that earlier programs of the group have not used
                        // yet. It is taken once before the loop, so ADD_Element1 runs exactly
                        // (items − n) times. Example: 3 rows exist, earlier programs used 2 (i =
                        // 2) and this program has 4 items. Then n = 1 and 3 rows are added,
                        // leaving rows 2–5 for this program. Rows i to i + items − 1 must then
                        // exist in every list indexed below, not only in checkBox_Element1.
                        for (int n = checkBox_Element1.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Every call happens before any row is indexed. Example: 2 rows and 5
                            // items give n = 2, so there are three calls and rows 0–4 can be
                            // written.
                            ADD_Element1();
                        }
                    }
                    // k walks the item pieces and i moves in step with it. After the loop, i
                    // points at the first row free for the next program of the group.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // An item with exactly one "/A" takes its address as a single digit that
                        // is used directly as the list index.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Element boxes are only ever ticked, never cleared. A row ticked
                            // before loading stays ticked even when no item lands on it.
                            checkBox_Element1[i].Checked = true;
                            // Fields are split on single spaces: temp[0] is the label, temp[1] the
                            // address token and temp[2] the unit. A piece with fewer than three
                            // fields throws IndexOutOfRangeException, and a doubled space shifts
                            // every later field by one.
                            string[] temp = strr[k].Split(' ');
                            // The last character of the label and of the unit is dropped. Example:
                            // the piece "Flow? /A3 m3?" gives the label "Flow", address entry 3
                            // and the unit "m3".
                            textBox_Content1[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // The unit needs at least one character. A piece that ends right after
                            // the address token, such as "Flow? /A3 ", splits into {"Flow?",
                            // "/A3", ""}, and Substring(0, -1) on the empty unit throws
                            // ArgumentOutOfRangeException.
                            textBox_Unit1[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // The display list records which program of the group owns this row: 0
                            // for program 1 here, and 1–3 for programs 2–4.
                            comboBox_Display1[i].SelectedIndex = 0;
                            // The third character of temp[1] is parsed as the list index, so "/A3"
                            // selects entry 3. A non-digit throws FormatException, and an index
                            // past the list throws ArgumentOutOfRangeException.
                            comboBox_ElementAddress1[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // A piece reaches this branch only when it does not hold exactly one
                            // "/A". A piece with one "/A" and one "/R" therefore takes the /A
                            // branch.
                            checkBox_Element1[i].Checked = true;
                            // The layout is the same as in the /A branch: label, address token,
                            // unit, each separated by one space.
                            string[] temp = strr[k].Split(' ');
                            // A piece that begins with a space gives an empty temp[0], and
                            // Substring(0, -1) then throws ArgumentOutOfRangeException.
                            textBox_Content1[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // As in the /A branch, the last character of the unit is dropped.
                            textBox_Unit1[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // The row is tied to program 1 with display entry 0, the same as in
                            // the /A branch, so both kinds of item show the same owner.
                            comboBox_Display1[i].SelectedIndex = 0;
                            // The five characters after the first two of temp[1] are compared with
                            // each entry's ToString(). temp[1] needs at least seven characters or
                            // Substring throws. The loop does not stop on a match, so with
                            // duplicate entries the last one is selected, and with no match the
                            // previous selection stays.
                            for (int kk = 0; kk < comboBox_ElementAddress1[i].Items.Count; kk++)
                            {
                                // Example: temp[1] = "/R12345x" gives "12345", which selects an
                                // entry whose text is "12345". The characters after the fifth are
                                // ignored. Items.Count is read again on each pass, and an empty
                                // list leaves the selection untouched.
                                if (comboBox_ElementAddress1[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress1[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion

            #region 加载程序2
            {
                // Second program of group 1 (slot 1). i still holds the rows used by program 1, so
                // this program's items continue after them. The slot must not be null.
                string str = _objMCU.ControlCard.A_Program_Text[1].Substring(1, _objMCU.ControlCard.A_Program_Text[1].Length - 1);
                // This program has its own Title list even though it shares the element lists with
                // the rest of group 1. A stored 2 selects that list's second entry.
                comboBox_Title1_1.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[1] - 1;
                // Only the presence of '#' is tested. Its position plays no further part, because
                // the parsing below keys on '/', "/TC", 'B' and spaces.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // The title check boxes are set only in this one-line branch, so a multi-part
                    // text leaves this box as it was.
                    checkBox_title1_1.Checked = true;
                    // In the multi-part branch the title box is written only by the time loop. A
                    // multi-part text without "/TC" therefore leaves the previous title showing.
                    textBox_Title1_1.Text = str;
                }
                else//非单行文本  
                {

                    // Regex.Matches counts non-overlapping matches, so a text holding "/TC" twice
                    // counts 2 and skips the time controls.
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // This box is ticked by whichever program of group 1 has a time part.
                        // Nothing in this method clears it when no program has one.
                        checkBox_Time1.Checked = true;
                        // Display address 1 marks the second program of the group as the one
                        // carrying the time.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title1_1.Text = str.Substring(0, k); comboBox_time1.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress1.SelectedIndex = 1; } }
                    }

                    // Split is case-sensitive, so a lowercase 'b' does not cut the text, while
                    // every uppercase 'B' does.
                    string[] strr = str.Split('B');
                    // Compared with the rows left after program 1, Count − i.
                    if ((strr.Length - 1) > checkBox_Element1.Count - i)
                    {
                        // Example: program 1 used 3 of 5 rows (i = 3) and this program has 4
                        // items. Since 4 > 2, n = 2, and two calls bring the lists to 7 rows,
                        // leaving rows 3–6 for this program.
                        for (int n = checkBox_Element1.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Each call runs before any of this program's rows is written, so the
                            // indexing below stays in range.
                            ADD_Element1();
                        }
                    }
                    // Continues i from program 1, so rows are never shared between the two
                    // programs.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // A piece with neither exactly one "/A" nor exactly one "/R" matches no
                        // branch. i still advances, so its row is skipped and keeps whatever it
                        // showed before.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Here the row index is program 1's item count plus k. Example: after
                            // 2 items from program 1, this program's first item lands on row 2.
                            checkBox_Element1[i].Checked = true;
                            // Fields are split on single spaces, so a tab or a doubled space
                            // changes which field lands in temp[1] and temp[2].
                            string[] temp = strr[k].Split(' ');
                            // Example: "Lvl. /A5 cm." yields the label "Lvl", because the last
                            // character of "Lvl." is dropped.
                            textBox_Content1[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // The same piece yields the unit "cm" from "cm.".
                            textBox_Unit1[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 1: the row belongs to the second program of the group.
                            comboBox_Display1[i].SelectedIndex = 1;
                            // Only one digit is read, so "/A12" selects entry 1, not 12. The list
                            // must have more entries than the digit's value.
                            comboBox_ElementAddress1[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // Rows are ticked the same way in the /R branch, so both kinds of item
                            // end up ticked.
                            checkBox_Element1[i].Checked = true;
                            // Same three-field split as in the /A branch.
                            string[] temp = strr[k].Split(' ');
                            // The label rule is the same as in the /A branch: the last character
                            // of temp[0] is dropped.
                            textBox_Content1[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // An empty unit field throws here, just as in the /A branch.
                            textBox_Unit1[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 1 ties this /R row to program 2 as well.
                            comboBox_Display1[i].SelectedIndex = 1;
                            // The address list is scanned to its end for every /R piece. The last
                            // entry whose text matches wins.
                            for (int kk = 0; kk < comboBox_ElementAddress1[i].Items.Count; kk++)
                            {
                                // temp[1] must be at least seven characters long: "/R1234" has
                                // six, and Substring(2, 5) throws ArgumentOutOfRangeException.
                                if (comboBox_ElementAddress1[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress1[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion

            #region 加载程序3
            {
                // Third program of group 1 (slot 2); its rows follow those of programs 1 and 2.
                string str = _objMCU.ControlCard.A_Program_Text[2].Substring(1, _objMCU.ControlCard.A_Program_Text[2].Length - 1);
                // A stored 4 selects the fourth entry of this program's Title list. A value past
                // the list throws before any of this program's text is shown.
                comboBox_Title1_2.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[2] - 1;
                // A stored text of a single character leaves str empty. An empty str has no '#'
                // and lands in the one-line branch with an empty title.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for the third program of group 1 only when its text is one line.
                    checkBox_title1_2.Checked = true;
                    // The whole stripped text, spaces included, becomes the title.
                    textBox_Title1_2.Text = str;
                }
                else//非单行文本  
                {

                    // When several programs of group 1 carry exactly one "/TC", each pass
                    // overwrites the time format and display address, so the program loaded later
                    // wins.
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Shared box for group 1. It may already be ticked by programs 1 or 2.
                        checkBox_Time1.Checked = true;
                        // Display address 2 marks the third program of the group as the time
                        // carrier.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title1_2.Text = str.Substring(0, k); comboBox_time1.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress1.SelectedIndex = 2; } }
                    }

                    // Example: "a#xBy" gives {"a#x", "y"}. That is one item, taken from the first
                    // piece.
                    string[] strr = str.Split('B');
                    // Rows left after programs 1 and 2 of the group.
                    if ((strr.Length - 1) > checkBox_Element1.Count - i)
                    {
                        // When earlier programs left more free rows than this program needs, the
                        // outer test fails and no call is made.
                        for (int n = checkBox_Element1.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Each call is made before row i + k is first indexed.
                            ADD_Element1();
                        }
                    }
                    // When this loop ends, i equals the items of programs 1–3 together.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // The test counts "/A" anywhere in the piece, not only in the address
                        // field. A label holding "/A" also counts.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // The row is ticked before its fields are filled. If a later line
                            // throws, the tick remains.
                            checkBox_Element1[i].Checked = true;
                            // Splits on the space character only.
                            string[] temp = strr[k].Split(' ');
                            // A one-character label such as "X" becomes empty after the last
                            // character is dropped.
                            textBox_Content1[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Example: "m3." shows as "m3".
                            textBox_Unit1[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 2: the row belongs to the third program of the group.
                            comboBox_Display1[i].SelectedIndex = 2;
                            // Example: "/A0" selects the first address entry.
                            comboBox_ElementAddress1[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // This /R row belongs to program 3.
                            checkBox_Element1[i].Checked = true;
                            // Same three-field split as in the /A branch above.
                            string[] temp = strr[k].Split(' ');
                            // Label taken from temp[0] without its last character.
                            textBox_Content1[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit taken from temp[2] without its last character.
                            textBox_Unit1[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 2 ties this row to the third program, matching the /A
                            // branch.
                            comboBox_Display1[i].SelectedIndex = 2;
                            // The loop walks every entry, even after a match.
                            for (int kk = 0; kk < comboBox_ElementAddress1[i].Items.Count; kk++)
                            {
                                // String == is ordinal and case-sensitive, so "abcde" does not
                                // match an entry "ABCDE".
                                if (comboBox_ElementAddress1[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress1[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序4
            {
                // Last program of group 1 (slot 3). After it, i counts every row group 1 used, and
                // group 2 starts again from 0.
                string str = _objMCU.ControlCard.A_Program_Text[3].Substring(1, _objMCU.ControlCard.A_Program_Text[3].Length - 1);
                // Fourth Title list of group 1. A stored 1 selects its first entry.
                comboBox_Title1_3.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[3] - 1;
                // A text with any '#' counts as multi-part, even when it holds no 'B' and so fills
                // no rows.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked only for a one-line text in slot 3.
                    checkBox_title1_3.Checked = true;
                    // The title box receives the text without its first character.
                    textBox_Title1_3.Text = str;
                }
                else//非单行文本  
                {

                    // The time part is read only when "/TC" appears exactly once in the stripped
                    // text.
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Group 1's last chance to tick the shared time box.
                        checkBox_Time1.Checked = true;
                        // Display address 3 marks the fourth program of the group as the time
                        // carrier.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title1_3.Text = str.Substring(0, k); comboBox_time1.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress1.SelectedIndex = 3; } }
                    }

                    // One more piece than there are 'B' characters. The last piece is never read.
                    string[] strr = str.Split('B');
                    // Rows left after programs 1–3 of the group.
                    if ((strr.Length - 1) > checkBox_Element1.Count - i)
                    {
                        // Example: 6 rows and i = 6 after programs 1–3, with 2 items here. Then n
                        // = 0, and two calls give 8 rows, rows 6–7 for this program.
                        for (int n = checkBox_Element1.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before row i is first used.
                            ADD_Element1();
                        }
                    }
                    // After this loop, i is the number of rows group 1 used. It is not read again
                    // before the reset at slot 4.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // Same first-branch test as in programs 1–3.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Row i in group 1's lists.
                            checkBox_Element1[i].Checked = true;
                            // Needs at least three space-separated fields.
                            string[] temp = strr[k].Split(' ');
                            // The label loses its last character.
                            textBox_Content1[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // The unit loses its last character.
                            textBox_Unit1[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 3: the row belongs to the fourth program of the group.
                            comboBox_Display1[i].SelectedIndex = 3;
                            // A non-digit in the third character of temp[1], such as "/Ax", throws
                            // FormatException.
                            comboBox_ElementAddress1[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // Ticked in the /R case as well.
                            checkBox_Element1[i].Checked = true;
                            // Same split rule.
                            string[] temp = strr[k].Split(' ');
                            // Label text for this row.
                            textBox_Content1[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text for this row.
                            textBox_Unit1[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 3 ties the row to the fourth program.
                            comboBox_Display1[i].SelectedIndex = 3;
                            // Full pass over the address entries.
                            for (int kk = 0; kk < comboBox_ElementAddress1[i].Items.Count; kk++)
                            {
                                // A five-character key that matches no entry leaves the previous
                                // selection.
                                if (comboBox_ElementAddress1[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress1[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序5
            // Slot 4 opens group 2. A null here stops loading, so groups 2–8 stay as they are.
            if (_objMCU.ControlCard.A_Program_Text[4] == null) { return; }
            else
            {
                // Group 2 has its own element lists, so the row cursor restarts at 0 instead of
                // continuing after group 1's rows.
                i = 0;
                // Slot 4 is known to be non-null here, but Substring(1, Length − 1) still needs at
                // least one character.
                string str = _objMCU.ControlCard.A_Program_Text[4].Substring(1, _objMCU.ControlCard.A_Program_Text[4].Length - 1);
                // Group 2 has its own Title lists, named with the 2_ prefix. A stored 3 selects
                // the third entry.
                comboBox_Title2_0.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[4] - 1;
                // Same one-line or multi-part choice as in group 1.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked only for a one-line text in slot 4.
                    checkBox_title2_0.Checked = true;
                    // The stripped text becomes the whole title.
                    textBox_Title2_0.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC" is required.
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Group 2 has its own time box, time-format list and display-address list,
                        // separate from group 1's.
                        checkBox_Time2.Checked = true;
                        // Example: str "Hi/TC0#" has its only '/' at index 2. The title becomes
                        // "Hi" and str[5] = '0' selects the first time format.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title2_0.Text = str.Substring(0, k); comboBox_time2.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress2.SelectedIndex = 0; } }
                    }

                    // The same 'B' split applies.
                    string[] strr = str.Split('B');
                    // i was just reset to 0, so the whole Count equals the rows left.
                    if ((strr.Length - 1) > checkBox_Element2.Count)
                    {
                        // With i = 0, n is the whole row count, so the calls add exactly items −
                        // Count rows. Example: 4 rows and 6 items give two calls.
                        for (int n = checkBox_Element2.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // These calls add rows to group 2's lists only. Group 1's lists are
                            // not touched.
                            ADD_Element2();
                        }
                    }
                    // Row writing starts at row 0 of the *2 lists.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // Same first-branch test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 2's rows are written only through the *2 lists. Group 1's rows
                            // are not written again in this method.
                            checkBox_Element2[i].Checked = true;
                            // Same space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text with its last character dropped.
                            textBox_Content2[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text with its last character dropped.
                            textBox_Unit2[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 0: the row belongs to the first program of group 2.
                            comboBox_Display2[i].SelectedIndex = 0;
                            // Example: "/A9" selects the tenth entry, so the list needs at least
                            // ten entries.
                            comboBox_ElementAddress2[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 5.
                            checkBox_Element2[i].Checked = true;
                            // Same space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content2[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit2[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 0 ties the row to program 5, the first program of
                            // group 2.
                            comboBox_Display2[i].SelectedIndex = 0;
                            // Searches group 2's address list.
                            for (int kk = 0; kk < comboBox_ElementAddress2[i].Items.Count; kk++)
                            {
                                // Only the five characters after "/R" are compared.
                                if (comboBox_ElementAddress2[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress2[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序6
            {
                // Second program of group 2 (slot 5); it continues i from program 5.
                string str = _objMCU.ControlCard.A_Program_Text[5].Substring(1, _objMCU.ControlCard.A_Program_Text[5].Length - 1);
                // A stored effect of 0 gives -1 and clears the selection of this Title list.
                comboBox_Title2_1.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[5] - 1;
                // Only the presence of '#' matters.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // The title check box is never cleared here.
                    checkBox_title2_1.Checked = true;
                    // The title shows the stripped text as it is.
                    textBox_Title2_1.Text = str;
                }
                else//非单行文本  
                {

                    // Non-overlapping count of "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Shared time box of group 2.
                        checkBox_Time2.Checked = true;
                        // Example: str "Speed/TC1#" has its only '/' at index 5. The title becomes
                        // "Speed" and str[8] = '1' selects the second time format.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title2_1.Text = str.Substring(0, k); comboBox_time2.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress2.SelectedIndex = 1; } }
                    }

                    // Item count is the number of 'B' characters.
                    string[] strr = str.Split('B');
                    // Rows left in group 2 after program 5.
                    if ((strr.Length - 1) > checkBox_Element2.Count - i)
                    {
                        // Example: 4 rows and i = 3 after program 5, with 3 items here. Since 3 >
                        // 1, n = 1, and two calls leave rows 3–5 for this program.
                        for (int n = checkBox_Element2.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before the loop below indexes them.
                            ADD_Element2();
                        }
                    }
                    // i continues from program 5.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // One "/A" selects the digit path.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Row i in group 2.
                            checkBox_Element2[i].Checked = true;
                            // Space split into three fields.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content2[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit2[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 1 within group 2.
                            comboBox_Display2[i].SelectedIndex = 1;
                            // Single-digit address index.
                            comboBox_ElementAddress2[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row in group 2.
                            checkBox_Element2[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content2[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit2[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 1 ties the row to program 6.
                            comboBox_Display2[i].SelectedIndex = 1;
                            // Full pass over the address list.
                            for (int kk = 0; kk < comboBox_ElementAddress2[i].Items.Count; kk++)
                            {
                                // The last matching entry is selected.
                                if (comboBox_ElementAddress2[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress2[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序7
            {
                // Third program of group 2 (slot 6).
                string str = _objMCU.ControlCard.A_Program_Text[6].Substring(1, _objMCU.ControlCard.A_Program_Text[6].Length - 1);
                // Third Title list of group 2.
                comboBox_Title2_2.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[6] - 1;
                // Any '#' makes the text multi-part.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title2_2.Checked = true;
                    // The stripped text is shown as it is.
                    textBox_Title2_2.Text = str;
                }
                else//非单行文本  
                {

                    // Time controls are filled only with exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // May already be ticked by programs 5 or 6.
                        checkBox_Time2.Checked = true;
                        // Example: str "/TC2#" starts with '/'. The title becomes the empty string
                        // and str[3] = '2' selects the third time format.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title2_2.Text = str.Substring(0, k); comboBox_time2.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress2.SelectedIndex = 2; } }
                    }

                    // One piece more than there are 'B' characters.
                    string[] strr = str.Split('B');
                    // Rows left in group 2 after programs 5 and 6.
                    if ((strr.Length - 1) > checkBox_Element2.Count - i)
                    {
                        // n is taken once, before the calls change Count.
                        for (int n = checkBox_Element2.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Each call precedes the first use of the new rows.
                            ADD_Element2();
                        }
                    }
                    // i continues after programs 5 and 6.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Ticked and never cleared.
                            checkBox_Element2[i].Checked = true;
                            // Three fields are required.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content2[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit2[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 2 within group 2.
                            comboBox_Display2[i].SelectedIndex = 2;
                            // The third character of the address token picks the index.
                            comboBox_ElementAddress2[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 7.
                            checkBox_Element2[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content2[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit2[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 2 marks program 7.
                            comboBox_Display2[i].SelectedIndex = 2;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress2[i].Items.Count; kk++)
                            {
                                // temp[1] needs at least seven characters.
                                if (comboBox_ElementAddress2[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress2[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序8
            {
                // Fourth program of group 2 (slot 7); group 2 ends here.
                string str = _objMCU.ControlCard.A_Program_Text[7].Substring(1, _objMCU.ControlCard.A_Program_Text[7].Length - 1);
                // Fourth Title list of group 2.
                comboBox_Title2_3.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[7] - 1;
                // The same multi-part test.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked only for a one-line text.
                    checkBox_title2_3.Checked = true;
                    // The stripped text becomes the title.
                    textBox_Title2_3.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Last program that can tick group 2's time box.
                        checkBox_Time2.Checked = true;
                        // Display address 3 names program 8 as the time carrier when this text is
                        // the last in group 2 with a time part.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title2_3.Text = str.Substring(0, k); comboBox_time2.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress2.SelectedIndex = 3; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 2 after programs 5–7.
                    if ((strr.Length - 1) > checkBox_Element2.Count - i)
                    {
                        // Example: 5 rows and i = 5 after programs 5–7, with 1 item. Then n = 0
                        // and one call adds row 5.
                        for (int n = checkBox_Element2.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // These calls touch group 2's lists only.
                            ADD_Element2();
                        }
                    }
                    // When this loop ends, i holds all rows group 2 used.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Row i of group 2.
                            checkBox_Element2[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content2[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit2[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 3 within group 2.
                            comboBox_Display2[i].SelectedIndex = 3;
                            // Example: "/A4" selects the fifth entry.
                            comboBox_ElementAddress2[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 8.
                            checkBox_Element2[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content2[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit2[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 3 marks program 8.
                            comboBox_Display2[i].SelectedIndex = 3;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress2[i].Items.Count; kk++)
                            {
                                // Ordinal, case-sensitive comparison.
                                if (comboBox_ElementAddress2[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress2[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序9
            // Slot 8 opens group 3. A null here leaves groups 3–8 as they are.
            if (_objMCU.ControlCard.A_Program_Text[8] == null) { return; }
            else
            {
                // Group 3 uses the *3 lists, so the row cursor restarts.
                i = 0;
                // Slot 8 is non-null here and must hold at least one character.
                string str = _objMCU.ControlCard.A_Program_Text[8].Substring(1, _objMCU.ControlCard.A_Program_Text[8].Length - 1);
                // Group 3's first Title list.
                comboBox_Title3_0.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[8] - 1;
                // Presence of '#' decides the branch.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked only for a one-line text.
                    checkBox_title3_0.Checked = true;
                    // The stripped text becomes the title.
                    textBox_Title3_0.Text = str;
                }
                else//非单行文本  
                {

                    // Time controls are read only with exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Group 3's own time box.
                        checkBox_Time3.Checked = true;
                        // Title, time format and display address 0 for the first program of group
                        // 3.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title3_0.Text = str.Substring(0, k); comboBox_time3.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress3.SelectedIndex = 0; } }
                    }

                    // Every uppercase 'B' cuts the text.
                    string[] strr = str.Split('B');
                    // With i at 0, the whole Count is the number of rows left.
                    if ((strr.Length - 1) > checkBox_Element3.Count)
                    {
                        // With i = 0 and 2 rows, 5 items give n = 2 and three calls.
                        for (int n = checkBox_Element3.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Rows are added to the *3 lists only.
                            ADD_Element3();
                        }
                    }
                    // Starts at row 0 of group 3.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 3 row.
                            checkBox_Element3[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content3[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit3[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 0 within group 3.
                            comboBox_Display3[i].SelectedIndex = 0;
                            // A single digit picks the index.
                            comboBox_ElementAddress3[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 9.
                            checkBox_Element3[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content3[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit3[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 0 marks program 9.
                            comboBox_Display3[i].SelectedIndex = 0;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress3[i].Items.Count; kk++)
                            {
                                // The five characters after "/R" form the key.
                                if (comboBox_ElementAddress3[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress3[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序10
            {
                // Second program of group 3 (slot 9); it continues i from program 9.
                string str = _objMCU.ControlCard.A_Program_Text[9].Substring(1, _objMCU.ControlCard.A_Program_Text[9].Length - 1);
                // Second Title list of group 3.
                comboBox_Title3_1.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[9] - 1;
                // Any '#' makes the text multi-part.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked only for a one-line text.
                    checkBox_title3_1.Checked = true;
                    // The stripped text is shown.
                    textBox_Title3_1.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Shared with programs 9, 11 and 12.
                        checkBox_Time3.Checked = true;
                        // Display address 1 names program 10 when it is the last time carrier of
                        // group 3.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title3_1.Text = str.Substring(0, k); comboBox_time3.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress3.SelectedIndex = 1; } }
                    }

                    // A text with '#' but no 'B' gives one piece and fills no rows.
                    string[] strr = str.Split('B');
                    // Rows left in group 3 after program 9.
                    if ((strr.Length - 1) > checkBox_Element3.Count - i)
                    {
                        // Example: 3 rows and i = 3 after program 9, with 2 items. Then n = 0 and
                        // two calls add rows 3 and 4.
                        for (int n = checkBox_Element3.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element3();
                        }
                    }
                    // i continues from program 9.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 3 row.
                            checkBox_Element3[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content3[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit3[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 1 within group 3.
                            comboBox_Display3[i].SelectedIndex = 1;
                            // Example: "/A1" selects the second entry.
                            comboBox_ElementAddress3[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 10.
                            checkBox_Element3[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content3[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit3[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 1 marks program 10.
                            comboBox_Display3[i].SelectedIndex = 1;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress3[i].Items.Count; kk++)
                            {
                                // The last match is kept.
                                if (comboBox_ElementAddress3[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress3[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序11
            {
                // Third program of group 3 (slot 10).
                string str = _objMCU.ControlCard.A_Program_Text[10].Substring(1, _objMCU.ControlCard.A_Program_Text[10].Length - 1);
                // Third Title list of group 3.
                comboBox_Title3_2.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[10] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title3_2.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title3_2.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // May already be ticked by programs 9 or 10.
                        checkBox_Time3.Checked = true;
                        // Display address 2 names program 11.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title3_2.Text = str.Substring(0, k); comboBox_time3.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress3.SelectedIndex = 2; } }
                    }

                    // The number of items equals the number of 'B' characters.
                    string[] strr = str.Split('B');
                    // Rows left in group 3 after programs 9 and 10.
                    if ((strr.Length - 1) > checkBox_Element3.Count - i)
                    {
                        // n counts the free rows left after programs 9 and 10.
                        for (int n = checkBox_Element3.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element3();
                        }
                    }
                    // i continues after programs 9 and 10.
                    for (int k = 0; k < (strr.Length - 1);k++, i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 3 row.
                            checkBox_Element3[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content3[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit3[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 2 within group 3.
                            comboBox_Display3[i].SelectedIndex = 2;
                            // A single digit picks the index.
                            comboBox_ElementAddress3[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 11.
                            checkBox_Element3[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content3[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit3[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 2 marks program 11.
                            comboBox_Display3[i].SelectedIndex = 2;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress3[i].Items.Count; kk++)
                            {
                                // temp[1] needs at least seven characters.
                                if (comboBox_ElementAddress3[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress3[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序12
            {
                // Fourth program of group 3 (slot 11).
                string str = _objMCU.ControlCard.A_Program_Text[11].Substring(1, _objMCU.ControlCard.A_Program_Text[11].Length - 1);
                // Fourth Title list of group 3.
                comboBox_Title3_3.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[11] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title3_3.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title3_3.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Last program that can tick group 3's time box.
                        checkBox_Time3.Checked = true;
                        // Display address 3 names program 12.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title3_3.Text = str.Substring(0, k); comboBox_time3.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress3.SelectedIndex = 3; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 3 after programs 9–11.
                    if ((strr.Length - 1) > checkBox_Element3.Count - i)
                    {
                        // Example: 7 rows and i = 4 after programs 9–11, with 3 items. Since 3 > 3
                        // is false, no row is added.
                        for (int n = checkBox_Element3.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Runs only when more rows are needed.
                            ADD_Element3();
                        }
                    }
                    // After this loop, i holds all rows group 3 used.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 3 row.
                            checkBox_Element3[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content3[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit3[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 3 within group 3.
                            comboBox_Display3[i].SelectedIndex = 3;
                            // A single digit picks the index.
                            comboBox_ElementAddress3[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 12.
                            checkBox_Element3[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content3[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit3[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 3 marks program 12.
                            comboBox_Display3[i].SelectedIndex = 3;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress3[i].Items.Count; kk++)
                            {
                                // Ordinal comparison of the five-character key.
                                if (comboBox_ElementAddress3[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress3[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序13
            // Slot 12 opens group 4. A null here leaves groups 4–8 as they are.
            if (_objMCU.ControlCard.A_Program_Text[12] == null) { return; }
            else
            {
                // Group 4 uses the *4 lists, so the row cursor restarts.
                i = 0;
                // Slot 12 is non-null here and must hold at least one character.
                string str = _objMCU.ControlCard.A_Program_Text[12].Substring(1, _objMCU.ControlCard.A_Program_Text[12].Length - 1);
                // Group 4's first Title list.
                comboBox_Title4_0.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[12] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title4_0.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title4_0.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Group 4's own time box.
                        checkBox_Time4.Checked = true;
                        // Title, time format and display address 0 for the first program of group
                        // 4.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title4_0.Text = str.Substring(0, k); comboBox_time4.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress4.SelectedIndex = 0; } }
                    }

                    // Every uppercase 'B' cuts the text.
                    string[] strr = str.Split('B');
                    // With i at 0, the whole Count is the number of rows left.
                    if ((strr.Length - 1) > checkBox_Element4.Count)
                    {
                        // n equals Count here, because i was just reset.
                        for (int n = checkBox_Element4.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Rows are added to the *4 lists only.
                            ADD_Element4();
                        }
                    }
                    // Starts at row 0 of group 4.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 4 row.
                            checkBox_Element4[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content4[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit4[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 0 within group 4.
                            comboBox_Display4[i].SelectedIndex = 0;
                            // A single digit picks the index.
                            comboBox_ElementAddress4[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 13.
                            checkBox_Element4[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content4[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit4[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 0 marks program 13.
                            comboBox_Display4[i].SelectedIndex = 0;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress4[i].Items.Count; kk++)
                            {
                                // The five characters after "/R" form the key.
                                if (comboBox_ElementAddress4[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress4[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序14
            {
                // Second program of group 4 (slot 13).
                string str = _objMCU.ControlCard.A_Program_Text[13].Substring(1, _objMCU.ControlCard.A_Program_Text[13].Length - 1);
                // Second Title list of group 4.
                comboBox_Title4_1.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[13] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title4_1.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title4_1.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Shared with the other programs of group 4.
                        checkBox_Time4.Checked = true;
                        // Display address 1 names program 14.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title4_1.Text = str.Substring(0, k); comboBox_time4.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress4.SelectedIndex = 1; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 4 after program 13.
                    if ((strr.Length - 1) > checkBox_Element4.Count - i)
                    {
                        // Example: 2 rows and i = 2 after program 13, with 2 items. Then n = 0 and
                        // two calls add rows 2 and 3.
                        for (int n = checkBox_Element4.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element4();
                        }
                    }
                    // i continues from program 13.
                    for (int k = 0; k < (strr.Length - 1); k++, i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 4 row.
                            checkBox_Element4[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content4[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit4[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 1 within group 4.
                            comboBox_Display4[i].SelectedIndex = 1;
                            // A single digit picks the index.
                            comboBox_ElementAddress4[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 14.
                            checkBox_Element4[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content4[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit4[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 1 marks program 14.
                            comboBox_Display4[i].SelectedIndex = 1;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress4[i].Items.Count; kk++)
                            {
                                // The last match is kept.
                                if (comboBox_ElementAddress4[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress4[i].SelectedIndex = kk; }
                            }
                        }
                    }
                }
            }
            #endregion
            #region 加载程序15
            {
                // Third program of group 4 (slot 14).
                string str = _objMCU.ControlCard.A_Program_Text[14].Substring(1, _objMCU.ControlCard.A_Program_Text[14].Length - 1);
                // Third Title list of group 4.
                comboBox_Title4_2.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[14] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title4_2.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title4_2.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // May already be ticked by programs 13 or 14.
                        checkBox_Time4.Checked = true;
                        // Display address 2 names program 15.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title4_2.Text = str.Substring(0, k); comboBox_time4.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress4.SelectedIndex = 2; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 4 after programs 13 and 14.
                    if ((strr.Length - 1) > checkBox_Element4.Count - i)
                    {
                        // n counts the free rows left after programs 13 and 14.
                        for (int n = checkBox_Element4.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element4();
                        }
                    }
                    // The header has no k increment; k advances as the last statement of the body
                    // instead, which gives the same walk as the other loops. A continue added
                    // inside the body would skip that increment and repeat the same piece without
                    // end.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // The test reads strr[k], which is still the current piece because k has
                        // not yet been advanced in this pass.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 4 row.
                            checkBox_Element4[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content4[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit4[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 2 within group 4.
                            comboBox_Display4[i].SelectedIndex = 2;
                            // A single digit picks the index.
                            comboBox_ElementAddress4[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 15.
                            checkBox_Element4[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content4[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit4[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 2 marks program 15.
                            comboBox_Display4[i].SelectedIndex = 2;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress4[i].Items.Count; kk++)
                            {
                                // temp[1] needs at least seven characters.
                                if (comboBox_ElementAddress4[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress4[i].SelectedIndex = kk; }
                            }
                        }
                        // Moves to the next item piece; it must stay the last statement of the
                        // loop body.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序16
            {
                // Fourth program of group 4 (slot 15).
                string str = _objMCU.ControlCard.A_Program_Text[15].Substring(1, _objMCU.ControlCard.A_Program_Text[15].Length - 1);
                // Fourth Title list of group 4.
                comboBox_Title4_3.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[15] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title4_3.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title4_3.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Last program that can tick group 4's time box.
                        checkBox_Time4.Checked = true;
                        // Display address 3 names program 16.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title4_3.Text = str.Substring(0, k); comboBox_time4.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress4.SelectedIndex = 3; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 4 after programs 13–15.
                    if ((strr.Length - 1) > checkBox_Element4.Count - i)
                    {
                        // Example: 6 rows and i = 6 after programs 13–15, with 2 items. Then n = 0
                        // and two calls add rows 6 and 7.
                        for (int n = checkBox_Element4.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element4();
                        }
                    }
                    // As in the loop above, k advances only at the end of the body.
                    for (int k = 0;k < (strr.Length - 1); i++)
                    {
                        // Digit-address test on the current piece.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 4 row.
                            checkBox_Element4[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content4[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit4[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 3 within group 4.
                            comboBox_Display4[i].SelectedIndex = 3;
                            // A single digit picks the index.
                            comboBox_ElementAddress4[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 16.
                            checkBox_Element4[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content4[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit4[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 3 marks program 16.
                            comboBox_Display4[i].SelectedIndex = 3;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress4[i].Items.Count; kk++)
                            {
                                // Ordinal, case-sensitive comparison.
                                if (comboBox_ElementAddress4[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress4[i].SelectedIndex = kk; }
                            }
                        }
                        // Must stay the last statement of the body.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序17
            // Slot 16 opens group 5. A null here leaves groups 5–8 as they are.
            if (_objMCU.ControlCard.A_Program_Text[16] == null) { return; }
            else
            {
                // Group 5 uses the *5 lists, so the row cursor restarts.
                i = 0;
                // Slot 16 is non-null here and must hold at least one character.
                string str = _objMCU.ControlCard.A_Program_Text[16].Substring(1, _objMCU.ControlCard.A_Program_Text[16].Length - 1);
                // Group 5's first Title list.
                comboBox_Title5_0.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[16] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title5_0.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title5_0.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Group 5's own time box.
                        checkBox_Time5.Checked = true;
                        // Title, time format and display address 0 for the first program of group
                        // 5.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title5_0.Text = str.Substring(0, k); comboBox_time5.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress5.SelectedIndex = 0; } }
                    }

                    // Every uppercase 'B' cuts the text.
                    string[] strr = str.Split('B');
                    // With i at 0, the whole Count is the number of rows left.
                    if ((strr.Length - 1) > checkBox_Element5.Count)
                    {
                        // n equals Count here, because i was just reset.
                        for (int n = checkBox_Element5.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Rows are added to the *5 lists only.
                            ADD_Element5();
                        }
                    }
                    // k advances only at the end of the body. This pattern holds for every
                    // remaining program.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test on strr[k].
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 5 row.
                            checkBox_Element5[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content5[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit5[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 0 within group 5.
                            comboBox_Display5[i].SelectedIndex = 0;
                            // A single digit picks the index.
                            comboBox_ElementAddress5[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 17.
                            checkBox_Element5[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content5[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit5[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 0 marks program 17.
                            comboBox_Display5[i].SelectedIndex = 0;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress5[i].Items.Count; kk++)
                            {
                                // The five characters after "/R" form the key.
                                if (comboBox_ElementAddress5[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress5[i].SelectedIndex = kk; }
                            }
                        }
                        // Must stay the last statement of the body.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序18
            {
                // Second program of group 5 (slot 17).
                string str = _objMCU.ControlCard.A_Program_Text[17].Substring(1, _objMCU.ControlCard.A_Program_Text[17].Length - 1);
                // Second Title list of group 5.
                comboBox_Title5_1.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[17] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title5_1.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title5_1.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Shared with the other programs of group 5.
                        checkBox_Time5.Checked = true;
                        // Display address 1 names program 18.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title5_1.Text = str.Substring(0, k); comboBox_time5.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress5.SelectedIndex = 1; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 5 after program 17.
                    if ((strr.Length - 1) > checkBox_Element5.Count - i)
                    {
                        // Example: 3 rows and i = 1 after program 17, with 4 items. Since 4 > 2, n
                        // = 2, and two calls leave rows 1–4 for this program.
                        for (int n = checkBox_Element5.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element5();
                        }
                    }
                    // i starts where program 17 left it, and k starts at the first piece.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 5 row.
                            checkBox_Element5[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content5[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit5[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 1 within group 5.
                            comboBox_Display5[i].SelectedIndex = 1;
                            // A single digit picks the index.
                            comboBox_ElementAddress5[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 18.
                            checkBox_Element5[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content5[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit5[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 1 marks program 18.
                            comboBox_Display5[i].SelectedIndex = 1;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress5[i].Items.Count; kk++)
                            {
                                // The last match is kept.
                                if (comboBox_ElementAddress5[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress5[i].SelectedIndex = kk; }
                            }
                        }
                        // This is reached after either branch and after a piece that matched
                        // neither, so an unaddressed piece still moves the walk on in step with i.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序19
            {
                // Third program of group 5 (slot 18).
                string str = _objMCU.ControlCard.A_Program_Text[18].Substring(1, _objMCU.ControlCard.A_Program_Text[18].Length - 1);
                // Third Title list of group 5.
                comboBox_Title5_2.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[18] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title5_2.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title5_2.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // May already be ticked by programs 17 or 18.
                        checkBox_Time5.Checked = true;
                        // Display address 2 names program 19.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title5_2.Text = str.Substring(0, k); comboBox_time5.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress5.SelectedIndex = 2; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 5 after programs 17 and 18.
                    if ((strr.Length - 1) > checkBox_Element5.Count - i)
                    {
                        // n counts the free rows left after programs 17 and 18.
                        for (int n = checkBox_Element5.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element5();
                        }
                    }
                    // i continues after programs 17 and 18.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 5 row.
                            checkBox_Element5[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content5[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit5[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 2 within group 5.
                            comboBox_Display5[i].SelectedIndex = 2;
                            // A single digit picks the index.
                            comboBox_ElementAddress5[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 19.
                            checkBox_Element5[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content5[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit5[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 2 marks program 19.
                            comboBox_Display5[i].SelectedIndex = 2;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress5[i].Items.Count; kk++)
                            {
                                // temp[1] needs at least seven characters.
                                if (comboBox_ElementAddress5[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress5[i].SelectedIndex = kk; }
                            }
                        }
                        // This pairs with the i++ in the header: each pass advances both by one,
                        // so row i holds piece k plus the rows the earlier programs of the group
                        // used.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序20
            {
                // Fourth program of group 5 (slot 19).
                string str = _objMCU.ControlCard.A_Program_Text[19].Substring(1, _objMCU.ControlCard.A_Program_Text[19].Length - 1);
                // Fourth Title list of group 5.
                comboBox_Title5_3.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[19] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title5_3.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title5_3.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Last program that can tick group 5's time box.
                        checkBox_Time5.Checked = true;
                        // Display address 3 names program 20.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title5_3.Text = str.Substring(0, k); comboBox_time5.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress5.SelectedIndex = 3; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 5 after programs 17–19.
                    if ((strr.Length - 1) > checkBox_Element5.Count - i)
                    {
                        // n counts the free rows left after programs 17–19.
                        for (int n = checkBox_Element5.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element5();
                        }
                    }
                    // i continues after programs 17–19.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 5 row.
                            checkBox_Element5[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content5[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit5[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 3 within group 5.
                            comboBox_Display5[i].SelectedIndex = 3;
                            // A single digit picks the index.
                            comboBox_ElementAddress5[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 20.
                            checkBox_Element5[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content5[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit5[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 3 marks program 20.
                            comboBox_Display5[i].SelectedIndex = 3;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress5[i].Items.Count; kk++)
                            {
                                // Ordinal comparison.
                                if (comboBox_ElementAddress5[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress5[i].SelectedIndex = kk; }
                            }
                        }
                        // When this increment makes k equal strr.Length − 1, the loop ends and i
                        // holds every row group 5 used.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序21
            // Slot 20 opens group 6. A null here leaves groups 6–8 as they are.
            if (_objMCU.ControlCard.A_Program_Text[20] == null) { return; }
            else
            {
                // Group 6 uses the *6 lists, so the row cursor restarts.
                i = 0;
                // Slot 20 is non-null here and must hold at least one character.
                string str = _objMCU.ControlCard.A_Program_Text[20].Substring(1, _objMCU.ControlCard.A_Program_Text[20].Length - 1);
                // Group 6's first Title list.
                comboBox_Title6_0.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[20] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title6_0.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title6_0.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Group 6's own time box.
                        checkBox_Time6.Checked = true;
                        // Title, time format and display address 0 for the first program of group
                        // 6.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title6_0.Text = str.Substring(0, k); comboBox_time6.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress6.SelectedIndex = 0; } }
                    }

                    // Every uppercase 'B' cuts the text.
                    string[] strr = str.Split('B');
                    // With i at 0, the whole Count is the number of rows left.
                    if ((strr.Length - 1) > checkBox_Element6.Count)
                    {
                        // n equals Count here, because i was just reset.
                        for (int n = checkBox_Element6.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Rows are added to the *6 lists only.
                            ADD_Element6();
                        }
                    }
                    // Starts at row 0 of group 6.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 6 row.
                            checkBox_Element6[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content6[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit6[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 0 within group 6.
                            comboBox_Display6[i].SelectedIndex = 0;
                            // A single digit picks the index.
                            comboBox_ElementAddress6[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 21.
                            checkBox_Element6[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content6[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit6[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 0 marks program 21.
                            comboBox_Display6[i].SelectedIndex = 0;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress6[i].Items.Count; kk++)
                            {
                                // The five characters after "/R" form the key.
                                if (comboBox_ElementAddress6[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress6[i].SelectedIndex = kk; }
                            }
                        }
                        // Example: with two item pieces, k goes from 0 to 1 to 2 here and the loop
                        // stops before a third pass, while i rises by two.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序22
            {
                // Second program of group 6 (slot 21).
                string str = _objMCU.ControlCard.A_Program_Text[21].Substring(1, _objMCU.ControlCard.A_Program_Text[21].Length - 1);
                // Second Title list of group 6.
                comboBox_Title6_1.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[21] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title6_1.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title6_1.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Shared with the other programs of group 6.
                        checkBox_Time6.Checked = true;
                        // Display address 1 names program 22.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title6_1.Text = str.Substring(0, k); comboBox_time6.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress6.SelectedIndex = 1; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 6 after program 21.
                    if ((strr.Length - 1) > checkBox_Element6.Count - i)
                    {
                        // n counts the free rows left after program 21.
                        for (int n = checkBox_Element6.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element6();
                        }
                    }
                    // i continues from program 21.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 6 row.
                            checkBox_Element6[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content6[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit6[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 1 within group 6.
                            comboBox_Display6[i].SelectedIndex = 1;
                            // A single digit picks the index.
                            comboBox_ElementAddress6[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 22.
                            checkBox_Element6[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content6[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit6[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 1 marks program 22.
                            comboBox_Display6[i].SelectedIndex = 1;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress6[i].Items.Count; kk++)
                            {
                                // The last match is kept.
                                if (comboBox_ElementAddress6[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress6[i].SelectedIndex = kk; }
                            }
                        }
                        // This sits after both branches so that strr[k] stays the current piece
                        // while they read it.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序23
            {
                // Third program of group 6 (slot 22).
                string str = _objMCU.ControlCard.A_Program_Text[22].Substring(1, _objMCU.ControlCard.A_Program_Text[22].Length - 1);
                // Third Title list of group 6.
                comboBox_Title6_2.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[22] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title6_2.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title6_2.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // May already be ticked by programs 21 or 22.
                        checkBox_Time6.Checked = true;
                        // Display address 2 names program 23.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title6_2.Text = str.Substring(0, k); comboBox_time6.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress6.SelectedIndex = 2; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 6 after programs 21 and 22.
                    if ((strr.Length - 1) > checkBox_Element6.Count - i)
                    {
                        // n counts the free rows left after programs 21 and 22.
                        for (int n = checkBox_Element6.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element6();
                        }
                    }
                    // i continues after programs 21 and 22.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 6 row.
                            checkBox_Element6[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content6[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit6[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 2 within group 6.
                            comboBox_Display6[i].SelectedIndex = 2;
                            // A single digit picks the index.
                            comboBox_ElementAddress6[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 23.
                            checkBox_Element6[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content6[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit6[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 2 marks program 23.
                            comboBox_Display6[i].SelectedIndex = 2;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress6[i].Items.Count; kk++)
                            {
                                // temp[1] needs at least seven characters.
                                if (comboBox_ElementAddress6[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress6[i].SelectedIndex = kk; }
                            }
                        }
                        // This advances to the next piece after the current one has been written.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序24
            {
                // Fourth program of group 6 (slot 23).
                string str = _objMCU.ControlCard.A_Program_Text[23].Substring(1, _objMCU.ControlCard.A_Program_Text[23].Length - 1);
                // Fourth Title list of group 6.
                comboBox_Title6_3.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[23] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title6_3.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title6_3.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Last program that can tick group 6's time box.
                        checkBox_Time6.Checked = true;
                        // Display address 3 names program 24.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title6_3.Text = str.Substring(0, k); comboBox_time6.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress6.SelectedIndex = 3; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 6 after programs 21–23.
                    if ((strr.Length - 1) > checkBox_Element6.Count - i)
                    {
                        // n counts the free rows left after programs 21–23.
                        for (int n = checkBox_Element6.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element6();
                        }
                    }
                    // i continues after programs 21–23.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 6 row.
                            checkBox_Element6[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content6[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit6[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 3 within group 6.
                            comboBox_Display6[i].SelectedIndex = 3;
                            // A single digit picks the index.
                            comboBox_ElementAddress6[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 24.
                            checkBox_Element6[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content6[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit6[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 3 marks program 24.
                            comboBox_Display6[i].SelectedIndex = 3;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress6[i].Items.Count; kk++)
                            {
                                // Ordinal comparison.
                                if (comboBox_ElementAddress6[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress6[i].SelectedIndex = kk; }
                            }
                        }
                        // Closes group 6's walk. Afterwards i holds every row group 6 used.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序25
            // Slot 24 opens group 7. A null here leaves groups 7 and 8 as they are.
            if (_objMCU.ControlCard.A_Program_Text[24] == null) { return; }
            else
            {
                // Group 7 uses the *7 lists, so the row cursor restarts.
                i = 0;
                // Slot 24 is non-null here and must hold at least one character.
                string str = _objMCU.ControlCard.A_Program_Text[24].Substring(1, _objMCU.ControlCard.A_Program_Text[24].Length - 1);
                // Group 7's first Title list.
                comboBox_Title7_0.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[24] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title7_0.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title7_0.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Group 7's own time box.
                        checkBox_Time7.Checked = true;
                        // Title, time format and display address 0 for the first program of group
                        // 7.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title7_0.Text = str.Substring(0, k); comboBox_time7.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress7.SelectedIndex = 0; } }
                    }

                    // Every uppercase 'B' cuts the text.
                    string[] strr = str.Split('B');
                    // With i at 0, the whole Count is the number of rows left.
                    if ((strr.Length - 1) > checkBox_Element7.Count)
                    {
                        // n equals Count here, because i was just reset.
                        for (int n = checkBox_Element7.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Rows are added to the *7 lists only.
                            ADD_Element7();
                        }
                    }
                    // Starts at row 0 of group 7.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 7 row.
                            checkBox_Element7[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content7[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit7[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 0 within group 7.
                            comboBox_Display7[i].SelectedIndex = 0;
                            // A single digit picks the index.
                            comboBox_ElementAddress7[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 25.
                            checkBox_Element7[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content7[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit7[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 0 marks program 25.
                            comboBox_Display7[i].SelectedIndex = 0;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress7[i].Items.Count; kk++)
                            {
                                // The five characters after "/R" form the key.
                                if (comboBox_ElementAddress7[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress7[i].SelectedIndex = kk; }
                            }
                        }
                        // This advances k once per pass, matching the header's i++.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序26
            {
                // Second program of group 7 (slot 25).
                string str = _objMCU.ControlCard.A_Program_Text[25].Substring(1, _objMCU.ControlCard.A_Program_Text[25].Length - 1);
                // Second Title list of group 7.
                comboBox_Title7_1.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[25] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title7_1.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title7_1.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Shared with the other programs of group 7.
                        checkBox_Time7.Checked = true;
                        // Display address 1 names program 26.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title7_1.Text = str.Substring(0, k); comboBox_time7.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress7.SelectedIndex = 1; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 7 after program 25.
                    if ((strr.Length - 1) > checkBox_Element7.Count - i)
                    {
                        // n counts the free rows left after program 25.
                        for (int n = checkBox_Element7.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element7();
                        }
                    }
                    // i continues from program 25.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 7 row.
                            checkBox_Element7[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content7[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit7[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 1 within group 7.
                            comboBox_Display7[i].SelectedIndex = 1;
                            // A single digit picks the index.
                            comboBox_ElementAddress7[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 26.
                            checkBox_Element7[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content7[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit7[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 1 marks program 26.
                            comboBox_Display7[i].SelectedIndex = 1;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress7[i].Items.Count; kk++)
                            {
                                // The last match is kept.
                                if (comboBox_ElementAddress7[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress7[i].SelectedIndex = kk; }
                            }
                        }
                        // This advances to the next piece.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序27
            {
                // Third program of group 7 (slot 26).
                string str = _objMCU.ControlCard.A_Program_Text[26].Substring(1, _objMCU.ControlCard.A_Program_Text[26].Length - 1);
                // Third Title list of group 7.
                comboBox_Title7_2.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[26] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title7_2.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title7_2.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // May already be ticked by programs 25 or 26.
                        checkBox_Time7.Checked = true;
                        // Display address 2 names program 27.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title7_2.Text = str.Substring(0, k); comboBox_time7.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress7.SelectedIndex = 2; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 7 after programs 25 and 26.
                    if ((strr.Length - 1) > checkBox_Element7.Count - i)
                    {
                        // n counts the free rows left after programs 25 and 26.
                        for (int n = checkBox_Element7.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element7();
                        }
                    }
                    // i continues after programs 25 and 26.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 7 row.
                            checkBox_Element7[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content7[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit7[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 2 within group 7.
                            comboBox_Display7[i].SelectedIndex = 2;
                            // A single digit picks the index.
                            comboBox_ElementAddress7[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 27.
                            checkBox_Element7[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content7[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit7[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 2 marks program 27.
                            comboBox_Display7[i].SelectedIndex = 2;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress7[i].Items.Count; kk++)
                            {
                                // temp[1] needs at least seven characters.
                                if (comboBox_ElementAddress7[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress7[i].SelectedIndex = kk; }
                            }
                        }
                        // This advances to the next piece.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序28
            {
                // Fourth program of group 7 (slot 27).
                string str = _objMCU.ControlCard.A_Program_Text[27].Substring(1, _objMCU.ControlCard.A_Program_Text[27].Length - 1);
                // Fourth Title list of group 7.
                comboBox_Title7_3.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[27] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title7_3.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title7_3.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Last program that can tick group 7's time box.
                        checkBox_Time7.Checked = true;
                        // Display address 3 names program 28.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title7_3.Text = str.Substring(0, k); comboBox_time7.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress7.SelectedIndex = 3; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 7 after programs 25–27.
                    if ((strr.Length - 1) > checkBox_Element7.Count - i)
                    {
                        // n counts the free rows left after programs 25–27.
                        for (int n = checkBox_Element7.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element7();
                        }
                    }
                    // i continues after programs 25–27.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 7 row.
                            checkBox_Element7[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content7[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit7[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 3 within group 7.
                            comboBox_Display7[i].SelectedIndex = 3;
                            // A single digit picks the index.
                            comboBox_ElementAddress7[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 28.
                            checkBox_Element7[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content7[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit7[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 3 marks program 28.
                            comboBox_Display7[i].SelectedIndex = 3;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress7[i].Items.Count; kk++)
                            {
                                // Ordinal comparison.
                                if (comboBox_ElementAddress7[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress7[i].SelectedIndex = kk; }
                            }
                        }
                        // Closes group 7's walk.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序29
            // Slot 28 opens the last group. A null here leaves group 8 as it is.
            if (_objMCU.ControlCard.A_Program_Text[28] == null) { return; }
            else
            {
                // Group 8 uses the *8 lists, so the row cursor restarts.
                i = 0;
                // Slot 28 is non-null here and must hold at least one character.
                string str = _objMCU.ControlCard.A_Program_Text[28].Substring(1, _objMCU.ControlCard.A_Program_Text[28].Length - 1);
                // Group 8's first Title list.
                comboBox_Title8_0.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[28] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title8_0.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title8_0.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Group 8's own time box.
                        checkBox_Time8.Checked = true;
                        // Title, time format and display address 0 for the first program of group
                        // 8.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title8_0.Text = str.Substring(0, k); comboBox_time8.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress8.SelectedIndex = 0; } }
                    }

                    // Every uppercase 'B' cuts the text.
                    string[] strr = str.Split('B');
                    // With i at 0, the whole Count is the number of rows left.
                    if ((strr.Length - 1) > checkBox_Element8.Count)
                    {
                        // n equals Count here, because i was just reset.
                        for (int n = checkBox_Element8.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // Rows are added to the *8 lists only.
                            ADD_Element8();
                        }
                    }
                    // Starts at row 0 of group 8.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 8 row.
                            checkBox_Element8[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content8[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit8[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 0 within group 8.
                            comboBox_Display8[i].SelectedIndex = 0;
                            // A single digit picks the index.
                            comboBox_ElementAddress8[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 29.
                            checkBox_Element8[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content8[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit8[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 0 marks program 29.
                            comboBox_Display8[i].SelectedIndex = 0;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress8[i].Items.Count; kk++)
                            {
                                // The five characters after "/R" form the key.
                                if (comboBox_ElementAddress8[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress8[i].SelectedIndex = kk; }
                            }
                        }
                        // This advances to the next piece.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序30
            {
                // Second program of group 8 (slot 29).
                string str = _objMCU.ControlCard.A_Program_Text[29].Substring(1, _objMCU.ControlCard.A_Program_Text[29].Length - 1);
                // Second Title list of group 8.
                comboBox_Title8_1.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[29] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title8_1.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title8_1.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Shared with the other programs of group 8.
                        checkBox_Time8.Checked = true;
                        // Display address 1 names program 30.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title8_1.Text = str.Substring(0, k); comboBox_time8.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress8.SelectedIndex = 1; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 8 after program 29.
                    if ((strr.Length - 1) > checkBox_Element8.Count - i)
                    {
                        // n counts the free rows left after program 29.
                        for (int n = checkBox_Element8.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element8();
                        }
                    }
                    // i continues from program 29.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 8 row.
                            checkBox_Element8[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content8[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit8[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 1 within group 8.
                            comboBox_Display8[i].SelectedIndex = 1;
                            // A single digit picks the index.
                            comboBox_ElementAddress8[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 30.
                            checkBox_Element8[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content8[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit8[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 1 marks program 30.
                            comboBox_Display8[i].SelectedIndex = 1;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress8[i].Items.Count; kk++)
                            {
                                // The last match is kept.
                                if (comboBox_ElementAddress8[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress8[i].SelectedIndex = kk; }
                            }
                        }
                        // This advances to the next piece.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序31
            {
                // Third program of group 8 (slot 30).
                string str = _objMCU.ControlCard.A_Program_Text[30].Substring(1, _objMCU.ControlCard.A_Program_Text[30].Length - 1);
                // Third Title list of group 8.
                comboBox_Title8_2.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[30] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title8_2.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title8_2.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // May already be ticked by programs 29 or 30.
                        checkBox_Time8.Checked = true;
                        // Display address 2 names program 31.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title8_2.Text = str.Substring(0, k); comboBox_time8.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress8.SelectedIndex = 2; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 8 after programs 29 and 30.
                    if ((strr.Length - 1) > checkBox_Element8.Count - i)
                    {
                        // n counts the free rows left after programs 29 and 30.
                        for (int n = checkBox_Element8.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element8();
                        }
                    }
                    // i continues after programs 29 and 30.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 8 row.
                            checkBox_Element8[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content8[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit8[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 2 within group 8.
                            comboBox_Display8[i].SelectedIndex = 2;
                            // A single digit picks the index.
                            comboBox_ElementAddress8[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 31.
                            checkBox_Element8[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content8[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit8[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 2 marks program 31.
                            comboBox_Display8[i].SelectedIndex = 2;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress8[i].Items.Count; kk++)
                            {
                                // temp[1] needs at least seven characters.
                                if (comboBox_ElementAddress8[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress8[i].SelectedIndex = kk; }
                            }
                        }
                        // This advances to the next piece.
                        k++;
                    }
                }
            }
            #endregion
            #region 加载程序32
            {
                // Last program slot (31). The card text array must hold at least 32 entries.
                string str = _objMCU.ControlCard.A_Program_Text[31].Substring(1, _objMCU.ControlCard.A_Program_Text[31].Length - 1);
                // Last Title list. A stored effect past its entries throws before the final text
                // is shown.
                comboBox_Title8_3.SelectedIndex = _objMCU.ControlCard.A_Program_Effect[31] - 1;
                // Branch chosen by the presence of '#'.
                if (Regex.Matches(str, "#").Count == 0)//单行文本
                {
                    // Ticked for a one-line text only.
                    checkBox_title8_3.Checked = true;
                    // The title shows the stripped text.
                    textBox_Title8_3.Text = str;
                }
                else//非单行文本  
                {

                    // Exactly one "/TC".
                    if (Regex.Matches(str, "/TC").Count == 1)//是否有时间
                    {
                        // Last program that can tick group 8's time box.
                        checkBox_Time8.Checked = true;
                        // Display address 3 names program 32.
                        for (int k = 0; k < str.Length; k++)
                        { if (str.Substring(k, 1) == "/") { textBox_Title8_3.Text = str.Substring(0, k); comboBox_time8.SelectedIndex = int.Parse(str.Substring(k + 3, 1)); comboBox_DisplayAddress8.SelectedIndex = 3; } }
                    }

                    // The same 'B' split.
                    string[] strr = str.Split('B');
                    // Rows left in group 8 after programs 29–31.
                    if ((strr.Length - 1) > checkBox_Element8.Count - i)
                    {
                        // n counts the free rows left after programs 29–31.
                        for (int n = checkBox_Element8.Count - i, k = 0; k < (strr.Length - 1 - n); k++)
                        {
                            // The lists grow before they are indexed.
                            ADD_Element8();
                        }
                    }
                    // i continues after programs 29–31. Nothing reads it after this loop.
                    for (int k = 0; k < (strr.Length - 1); i++)
                    {
                        // Digit-address test.
                        if (Regex.Matches(strr[k], "/A").Count == 1)
                        {
                            // Group 8 row.
                            checkBox_Element8[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content8[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit8[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display index 3 within group 8.
                            comboBox_Display8[i].SelectedIndex = 3;
                            // A single digit picks the index.
                            comboBox_ElementAddress8[i].SelectedIndex = int.Parse(temp[1].Substring(2, 1));
                        }
                        else if (Regex.Matches(strr[k], "/R").Count == 1)
                        {
                            // /R row of program 32.
                            checkBox_Element8[i].Checked = true;
                            // Space split.
                            string[] temp = strr[k].Split(' ');
                            // Label text.
                            textBox_Content8[i].Text = temp[0].Substring(0, temp[0].Length - 1);
                            // Unit text.
                            textBox_Unit8[i].Text = temp[2].Substring(0, temp[2].Length - 1);
                            // Display entry 3 marks program 32. Every Display list therefore needs
                            // at least four entries.
                            comboBox_Display8[i].SelectedIndex = 3;
                            // Scans every entry.
                            for (int kk = 0; kk < comboBox_ElementAddress8[i].Items.Count; kk++)
                            {
                                // Ordinal, case-sensitive comparison of the five-character key.
                                if (comboBox_ElementAddress8[i].Items[kk].ToString() == temp[1].Substring(2, 5))
                                { comboBox_ElementAddress8[i].SelectedIndex = kk; }
                            }
                        }
                        // Must stay the last statement of the body.
                        k++;
                    }
                }
            }
            #endregion
        }
    }
}
