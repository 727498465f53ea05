/*
 * Rebuilds, on each timer tick, four text lines for each of eight tab pages in two forms. One is a
 * readable preview of title, formatted clock and ":0.00" placeholders. The other is a command
 * string in which clock and element values become slash tokens such as "/TC1#", "/A3#" or "/R12#".
 * Command strings are left in the fields Title_TextN_k, with the element part also in
 * Element_textN_k, for other members of the partial class to read after the tick; previews stay
 * local. Each group applies titles, then the time, then elements, and only the group of the tab
 * selected in Tab is copied into textBoxes[0] to textBoxes[3].
 */
using System;
using System.Windows.Forms;

namespace MelroVo
{
    public partial class Form_LED : Form
    {
        /// <summary>
        /// Matches the EventHandler signature and reads neither sender nor e; all input comes from
        /// the group controls, and all output goes to form fields and textBoxes. The eight group
        /// blocks run in sequence on every call whatever tab is showing, so the command fields of
        /// hidden tabs are refreshed each tick as well. The blocks share no locals with each other.
        /// A change to the line format has to be made in all eight, in both the preview branch and
        /// the command branch.
        /// </summary>
        private void timer_Display_Tick(object sender, EventArgs e)
        {
          // Group 1 (first tab). TitleN_k holds the visible start of line k, 0 to 3. Besides being
          // shown, it is the test that later decides whether line k may receive elements, so it
          // has to be filled before the element loop runs.
          string Title1_0="";
          string Title1_1 = "";
          string Title1_2 = "";
          string Title1_3 = "";
          // These fields are cleared at the start of every tick and rebuilt from scratch. A title,
          // time or element that was unchecked since the last tick therefore drops out of the
          // command instead of lingering from the previous one.
          Title_Text1_0 = "";
          Title_Text1_1 = "";
          Title_Text1_2 = "";
          Title_Text1_3 = "";
          // ElementN_k gathers the preview text of all elements routed to line k in this tick. The
          // locals start as "" so the concatenations in the element loop always have a string to
          // extend.
          string Element1_0 = "";
          string Element1_1 = "";
          string Element1_2 = "";
          string Element1_3 = "";
          // Element_textN_k is reset for the same reason. After the tick it holds only the element
          // part of line k, whereas Title_TextN_k ends up holding title, time and elements
          // together.
          Element_text1_0 = "";
          Element_text1_1 = "";
          Element_text1_2 = "";
          Element_text1_3 = "";

          if (checkBox_title1_0.Checked == true)
          {
               Title1_0 = textBox_Title1_0.Text;
               // The title goes into the command unchanged, so any "/" or "#" typed into it ends
               // up in the command string exactly as typed.
               Title_Text1_0 = textBox_Title1_0.Text;
          }

          if (checkBox_title1_1.Checked == true)
          {
               Title1_1 = textBox_Title1_1.Text;
               Title_Text1_1 = textBox_Title1_1.Text;

          }
          if (checkBox_title1_2.Checked == true)
          {
               Title1_2 = textBox_Title1_2.Text;
               Title_Text1_2 = textBox_Title1_2.Text;

          }
          if (checkBox_title1_3.Checked == true)
          {
               Title1_3 = textBox_Title1_3.Text;
               Title_Text1_3 = textBox_Title1_3.Text;
          }
          // The time is appended after any title, on the line chosen by comboBox_DisplayAddress1.
          // A SelectedIndex outside 0 to 3, such as -1 when nothing is selected, matches no case,
          // and no time is added to any line.
          if (checkBox_Time1.Checked==true)
          {
            switch(comboBox_DisplayAddress1.SelectedIndex)
            {
                    case 0:
                         Title1_0 = Title1_0 + DateTime.Now.ToString(comboBox_time1.Text);
                         // The command does not carry the formatted clock but the position of the
                         // chosen entry in comboBox_time1. The third entry gives "/TC2#", so
                         // "Hall" becomes "Hall/TC2#". Reordering the combo box items therefore
                         // changes the tokens produced.
                         Title_Text1_0 = Title_Text1_0+"/TC"+comboBox_time1.SelectedIndex.ToString()+"#"; 
                         break;
                     case 1:
                         Title1_1 = Title1_1 + DateTime.Now.ToString(comboBox_time1.Text);
                         Title_Text1_1 = Title_Text1_1 + "/TC" + comboBox_time1.SelectedIndex.ToString() + "#";
                         break;
                     case 2:
                        Title1_2 = Title1_2 + DateTime.Now.ToString(comboBox_time1.Text);
                        Title_Text1_2 = Title_Text1_2 + "/TC" + comboBox_time1.SelectedIndex.ToString() + "#";
                        break;
                     case 3:
                        Title1_3 = Title1_3 + DateTime.Now.ToString(comboBox_time1.Text);
                        Title_Text1_3 = Title_Text1_3 + "/TC" + comboBox_time1.SelectedIndex.ToString() + "#";
                        break;
            }
          }

            // Row i is read from checkBox_Element1, comboBox_Display1, textBox_Content1,
            // textBox_Unit1 and comboBox_ElementAddress1 with the same i, so each of them needs at
            // least checkBox_Element1.Count entries. Unchecked rows add nothing to either form.
            for (int i = 0; i < checkBox_Element1.Count;i++)
            {
                if (checkBox_Element1[i].Checked)
                {
                    // The element goes to the line chosen in its own comboBox_Display1 entry. An
                    // index outside 0 to 3 sends it nowhere.
                    switch(comboBox_Display1[i].SelectedIndex)
                    {
                        case 0:
                            // An element is only added to a line whose preview is still empty,
                            // meaning no title text and no time. Because the time was already
                            // appended to Title1_k above, moving the time block after this loop
                            // would let elements share a line with the clock.
                            if(Title1_0=="")
                            {
                               // The preview shows a fixed ":0.00" where the value would be.
                               // Elements on the same line are joined with no separator: content
                               // "T" with unit "C", then "H" with "%", gives "T:0.00CH:0.00%".
                               Element1_0 = Element1_0 + textBox_Content1[i].Text + ":0.00" + textBox_Unit1[i].Text;
                               // Address entries 0 to 7 are written by index and any later entry
                               // by its displayed text. Which of the two token kinds an element
                               // gets thus depends on the order of the items in
                               // comboBox_ElementAddress1.
                               if (comboBox_ElementAddress1[i].SelectedIndex <= 7)
                               {
                                   // Content "T", address index 0 and unit "C" give "T: /A0# C/B".
                                   // A second element "H" at index 1 with "%" continues it as "T:
                                   // /A0# C/BH: /A1# %/B", with "/B" closing each element.
                                   Element_text1_0 = Element_text1_0 + textBox_Content1[i].Text + ": /A" + comboBox_ElementAddress1[i].SelectedIndex.ToString() + "# " + textBox_Unit1[i].Text + "/B";
                               }
                               else
                               {
                                   // From index 8 on, the token is "/R" plus the combo box text
                                   // rather than its index. With the text "12" shown, the element
                                   // gives "T: /R12# C/B".
                                   Element_text1_0 = Element_text1_0 + textBox_Content1[i].Text + ": /R" + comboBox_ElementAddress1[i].Text + "# " + textBox_Unit1[i].Text + "/B";
                               }
                            }
                            break;
                        // Case 1 repeats the case 0 steps but reads Title1_1 and writes Element1_1
                        // and Element_text1_1; cases 2 and 3 do the same with their own line
                        // number.
                        case 1:
                             if(Title1_1=="")
                             {
                               Element1_1 = Element1_1 + textBox_Content1[i].Text + ":0.00" + textBox_Unit1[i].Text;
                               if (comboBox_ElementAddress1[i].SelectedIndex <= 7)
                               {
                                   Element_text1_1 = Element_text1_1 + textBox_Content1[i].Text + ": /A" + comboBox_ElementAddress1[i].SelectedIndex.ToString() + "# " + textBox_Unit1[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text1_1 = Element_text1_1 + textBox_Content1[i].Text + ": /R" + comboBox_ElementAddress1[i].Text + "# " + textBox_Unit1[i].Text + "/B";
                               }
                             }
                            break;
                        case 2:
                             if(Title1_2=="")
                             {
                               Element1_2 = Element1_2 + textBox_Content1[i].Text + ":0.00" + textBox_Unit1[i].Text;
                               if (comboBox_ElementAddress1[i].SelectedIndex <= 7)
                               {
                                   Element_text1_2 = Element_text1_2 + textBox_Content1[i].Text + ": /A" + comboBox_ElementAddress1[i].SelectedIndex.ToString() + "# " + textBox_Unit1[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text1_2 = Element_text1_2 + textBox_Content1[i].Text + ": /R" + comboBox_ElementAddress1[i].Text + "# " + textBox_Unit1[i].Text + "/B";
                               }
                             }
                            break;
                        case 3:
                             if(Title1_3=="")
                             {
                               Element1_3 = Element1_3 + textBox_Content1[i].Text + ":0.00" + textBox_Unit1[i].Text;
                               if (comboBox_ElementAddress1[i].SelectedIndex <= 7)
                               {
                                   Element_text1_3 = Element_text1_3 + textBox_Content1[i].Text + ": /A" + comboBox_ElementAddress1[i].SelectedIndex.ToString() + "# " + textBox_Unit1[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text1_3 = Element_text1_3 + textBox_Content1[i].Text + ": /R" + comboBox_ElementAddress1[i].Text + "# " + textBox_Unit1[i].Text + "/B";
                               }
                             }
                            break;
                    }
                }
              
            }
            // Elements go after the title and time part. Because of the gate, Element_text1_k is
            // empty whenever Title1_k was non-empty, so such a line keeps just its title and time
            // command.
            Title_Text1_0 = Title_Text1_0 + Element_text1_0;
            Title_Text1_1 = Title_Text1_1 + Element_text1_1;
            Title_Text1_2 = Title_Text1_2 + Element_text1_2;
            Title_Text1_3 = Title_Text1_3 + Element_text1_3;


            // Group 2 (second tab) runs the same steps with the controls and fields suffixed 2.
            // Its previews are shown only when Tab.SelectedIndex is 1, but its command fields are
            // rebuilt on each tick.
            string Title2_0 = "";
            string Title2_1 = "";
            string Title2_2 = "";
            string Title2_3 = "";
            // These fields are overwritten on every tick, so between ticks they reflect the group
            // 2 controls as read at the last one, even while this tab is hidden.
            Title_Text2_0 = "";
            Title_Text2_1 = "";
            Title_Text2_2 = "";
            Title_Text2_3 = "";
            string Element2_0 = "";
            string Element2_1 = "";
            string Element2_2 = "";
            string Element2_3 = "";
            Element_text2_0 = "";
            Element_text2_1 = "";
            Element_text2_2 = "";
            Element_text2_3 = "";
            
            if (checkBox_title2_0.Checked == true)
            {
                Title2_0 = textBox_Title2_0.Text;
                Title_Text2_0 = textBox_Title2_0.Text;
            }

            if (checkBox_title2_1.Checked == true)
            {
                Title2_1 = textBox_Title2_1.Text;
                Title_Text2_1 = textBox_Title2_1.Text;

            }
            if (checkBox_title2_2.Checked == true)
            {
                Title2_2 = textBox_Title2_2.Text;
                Title_Text2_2 = textBox_Title2_2.Text;

            }
            if (checkBox_title2_3.Checked == true)
            {
                Title2_3 = textBox_Title2_3.Text;
                Title_Text2_3 = textBox_Title2_3.Text;
            }
            if (checkBox_Time2.Checked == true)
            {
                switch (comboBox_DisplayAddress2.SelectedIndex)
                {
                    case 0:
                        Title2_0 = Title2_0 + DateTime.Now.ToString(comboBox_time2.Text);
                        Title_Text2_0 = Title_Text2_0 + "/TC" + comboBox_time2.SelectedIndex.ToString() + "#";
                        break;
                    case 1:
                        Title2_1 = Title2_1 + DateTime.Now.ToString(comboBox_time2.Text);
                        Title_Text2_1 = Title_Text2_1 + "/TC" + comboBox_time2.SelectedIndex.ToString() + "#";
                        break;
                    case 2:
                        Title2_2 = Title2_2 + DateTime.Now.ToString(comboBox_time2.Text);
                        Title_Text2_2 = Title_Text2_2 + "/TC" + comboBox_time2.SelectedIndex.ToString() + "#";
                        break;
                    case 3:
                        Title2_3 = Title2_3 + DateTime.Now.ToString(comboBox_time2.Text);
                        Title_Text2_3 = Title_Text2_3 + "/TC" + comboBox_time2.SelectedIndex.ToString() + "#";
                        break;
                }
            }

            for (int i = 0; i < checkBox_Element2.Count; i++)
            {
                if (checkBox_Element2[i].Checked)
                {
                    switch (comboBox_Display2[i].SelectedIndex)
                    {
                        case 0:
                            if (Title2_0 == "")
                            {
                                // Each element adds one preview segment of the form content,
                                // ":0.00", unit. For example, "Flow" with "L" makes "Flow:0.00L".
                                Element2_0 = Element2_0 + textBox_Content2[i].Text + ":0.00" + textBox_Unit2[i].Text;
                                // The test is on SelectedIndex, not on the text, so the split
                                // between "/A" and "/R" tokens falls at the ninth list entry
                                // whatever the entries say.
                                if (comboBox_ElementAddress2[i].SelectedIndex <= 7)
                                {
                                    Element_text2_0 = Element_text2_0 + textBox_Content2[i].Text + ": /A" + comboBox_ElementAddress2[i].SelectedIndex.ToString() + "# " + textBox_Unit2[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text2_0 = Element_text2_0 + textBox_Content2[i].Text + ": /R" + comboBox_ElementAddress2[i].Text + "# " + textBox_Unit2[i].Text + "/B";
                                }
                            }
                            break;
                        case 1:
                            if (Title2_1 == "")
                            {
                                Element2_1 = Element2_1 + textBox_Content2[i].Text + ":0.00" + textBox_Unit2[i].Text;
                                if (comboBox_ElementAddress2[i].SelectedIndex <= 7)
                                {
                                    Element_text2_1 = Element_text2_1 + textBox_Content2[i].Text + ": /A" + comboBox_ElementAddress2[i].SelectedIndex.ToString() + "# " + textBox_Unit2[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text2_1 = Element_text2_1 + textBox_Content2[i].Text + ": /R" + comboBox_ElementAddress2[i].Text + "# " + textBox_Unit2[i].Text + "/B";
                                }
                            }
                            break;
                        case 2:
                            if (Title2_2 == "")
                            {
                                Element2_2 = Element2_2 + textBox_Content2[i].Text + ":0.00" + textBox_Unit2[i].Text;
                                if (comboBox_ElementAddress2[i].SelectedIndex <= 7)
                                {
                                    Element_text2_2 = Element_text2_2 + textBox_Content2[i].Text + ": /A" + comboBox_ElementAddress2[i].SelectedIndex.ToString() + "# " + textBox_Unit2[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text2_2 = Element_text2_2 + textBox_Content2[i].Text + ": /R" + comboBox_ElementAddress2[i].Text + "# " + textBox_Unit2[i].Text + "/B";
                                }
                            }
                            break;
                        case 3:
                            if (Title2_3 == "")
                            {
                                Element2_3 = Element2_3 + textBox_Content2[i].Text + ":0.00" + textBox_Unit2[i].Text;
                                if (comboBox_ElementAddress2[i].SelectedIndex <= 7)
                                {
                                    Element_text2_3 = Element_text2_3 + textBox_Content2[i].Text + ": /A" + comboBox_ElementAddress2[i].SelectedIndex.ToString() + "# " + textBox_Unit2[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text2_3 = Element_text2_3 + textBox_Content2[i].Text + ": /R" + comboBox_ElementAddress2[i].Text + "# " + textBox_Unit2[i].Text + "/B";
                                }
                            }
                            break;
                    }
                }

            }
            // Same join as for group 1. After it, Title_Text2_k is the full command for line k and
            // Element_text2_k is its element part alone.
            Title_Text2_0 = Title_Text2_0 + Element_text2_0;
            Title_Text2_1 = Title_Text2_1 + Element_text2_1;
            Title_Text2_2 = Title_Text2_2 + Element_text2_2;
            Title_Text2_3 = Title_Text2_3 + Element_text2_3;

            // Group 3 (third tab), the same steps with suffix 3; its previews are shown when
            // Tab.SelectedIndex is 2.
            string Title3_0 = "";
            string Title3_1 = "";
            string Title3_2 = "";
            string Title3_3 = "";
            Title_Text3_0 = "";
            Title_Text3_1 = "";
            Title_Text3_2 = "";
            Title_Text3_3 = "";
            string Element3_0 = "";
            string Element3_1 = "";
            string Element3_2 = "";
            string Element3_3 = "";
            Element_text3_0 = "";
            Element_text3_1 = "";
            Element_text3_2 = "";
            Element_text3_3 = "";

            // Titles are read on every tick, so text typed into textBox_Title3_0 reaches both
            // forms at the next tick without needing any other event.
            if (checkBox_title3_0.Checked == true)
            {
                Title3_0 = textBox_Title3_0.Text;
                Title_Text3_0 = textBox_Title3_0.Text;
            }

            if (checkBox_title3_1.Checked == true)
            {
                Title3_1 = textBox_Title3_1.Text;
                Title_Text3_1 = textBox_Title3_1.Text;

            }
            if (checkBox_title3_2.Checked == true)
            {
                Title3_2 = textBox_Title3_2.Text;
                Title_Text3_2 = textBox_Title3_2.Text;

            }
            if (checkBox_title3_3.Checked == true)
            {
                Title3_3 = textBox_Title3_3.Text;
                Title_Text3_3 = textBox_Title3_3.Text;
            }
            // DateTime.Now is read separately in each group. If a second boundary passes while the
            // method runs, the clocks of different groups in one tick can differ.
            if (checkBox_Time3.Checked == true)
            {
                switch (comboBox_DisplayAddress3.SelectedIndex)
                {
                     case 0:
                         Title3_0 = Title3_0 + DateTime.Now.ToString(comboBox_time3.Text);
                        Title_Text3_0 = Title_Text3_0 + "/TC" + comboBox_time3.SelectedIndex.ToString() + "#";
                         break;
                    case 1:
                        Title3_1 = Title3_1 + DateTime.Now.ToString(comboBox_time3.Text);
                        Title_Text3_1 = Title_Text3_1 + "/TC" + comboBox_time3.SelectedIndex.ToString() + "#";
                        break;
                    case 2:
                        Title3_2 = Title3_2 +  DateTime.Now.ToString(comboBox_time3.Text);
                        Title_Text3_2 = Title_Text3_2 + "/TC" + comboBox_time3.SelectedIndex.ToString() + "#";
                        break;
                    case 3:
                        Title3_3 = Title3_3 + DateTime.Now.ToString(comboBox_time3.Text);
                        Title_Text3_3 = Title_Text3_3 + "/TC" + comboBox_time3.SelectedIndex.ToString() + "#";
                        break;
                }
            }

            // Only checked rows take part. A checked row routed to a line that has a title or time
            // is not counted anywhere for this tick.
            for (int i = 0; i < checkBox_Element3.Count; i++)
            {
                if (checkBox_Element3[i].Checked)
                {
                    switch (comboBox_Display3[i].SelectedIndex)
                    {
                        case 0:
                            if (Title3_0 == "")
                            {
                                Element3_0 = Element3_0 + textBox_Content3[i].Text + ":0.00" + textBox_Unit3[i].Text;
                               // Address index 7 still takes the "/A" form ("/A7#"); index 8 is
                               // the first that switches to "/R" followed by the combo box text.
                               if (comboBox_ElementAddress3[i].SelectedIndex <= 7)
                               {
                                   Element_text3_0 = Element_text3_0 + textBox_Content3[i].Text + ": /A" + comboBox_ElementAddress3[i].SelectedIndex.ToString() + "# " + textBox_Unit3[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text3_0 = Element_text3_0 + textBox_Content3[i].Text + ": /R" + comboBox_ElementAddress3[i].Text + "# " + textBox_Unit3[i].Text + "/B";
                               }
                            }
                            break;
                        case 1:
                            if (Title3_1 == "")
                            {
                                Element3_1 = Element3_1 + textBox_Content3[i].Text + ":0.00" + textBox_Unit3[i].Text;
                               if (comboBox_ElementAddress3[i].SelectedIndex <= 7)
                               {
                                   Element_text3_1 = Element_text3_1 + textBox_Content3[i].Text + ": /A" + comboBox_ElementAddress3[i].SelectedIndex.ToString() + "# " + textBox_Unit3[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text3_1 = Element_text3_1 + textBox_Content3[i].Text + ": /R" + comboBox_ElementAddress3[i].Text + "# " + textBox_Unit3[i].Text + "/B";
                               }
                            }
                            break;
                        case 2:
                            if (Title3_2 == "")
                            {
                                Element3_2 = Element3_2 + textBox_Content3[i].Text + ":0.00" + textBox_Unit3[i].Text;
                               if (comboBox_ElementAddress3[i].SelectedIndex <= 7)
                               {
                                   Element_text3_2 = Element_text3_2 + textBox_Content3[i].Text + ": /A" + comboBox_ElementAddress3[i].SelectedIndex.ToString() + "# " + textBox_Unit3[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text3_2 = Element_text3_2 + textBox_Content3[i].Text + ": /R" + comboBox_ElementAddress3[i].Text + "# " + textBox_Unit3[i].Text + "/B";
                               }
                            }
                            break;
                        case 3:
                            if (Title3_3 == "")
                            {
                                Element3_3 = Element3_3 + textBox_Content3[i].Text + ":0.00" + textBox_Unit3[i].Text;
                               if (comboBox_ElementAddress3[i].SelectedIndex <= 7)
                               {
                                   Element_text3_3 = Element_text3_3 + textBox_Content3[i].Text + ": /A" + comboBox_ElementAddress3[i].SelectedIndex.ToString() + "# " + textBox_Unit3[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text3_3 = Element_text3_3 + textBox_Content3[i].Text + ": /R" + comboBox_ElementAddress3[i].Text + "# " + textBox_Unit3[i].Text + "/B";
                               }
                            }
                            break;
                    }
                }

            }
            // Join for group 3. A line with no title, no time and no elements ends with "" as its
            // command string.
            Title_Text3_0 = Title_Text3_0 + Element_text3_0;
            Title_Text3_1 = Title_Text3_1 + Element_text3_1;
            Title_Text3_2 = Title_Text3_2 +  Element_text3_2;
            Title_Text3_3 = Title_Text3_3 + Element_text3_3;

            // Group 4 (fourth tab), suffix 4; its previews are shown when Tab.SelectedIndex is 3.
            string Title4_0 = "";
           string Title4_1 = "";
           string Title4_2 = "";
           string Title4_3 = "";
           Title_Text4_0 = "";
           Title_Text4_1 = "";
           Title_Text4_2 = "";
           Title_Text4_3 = "";
           string Element4_0 = "";
           string Element4_1 = "";
           string Element4_2 = "";
           string Element4_3 = "";
           Element_text4_0 = "";
           Element_text4_1 = "";
           Element_text4_2 = "";
           Element_text4_3 = "";
          
            if (checkBox_title4_0.Checked == true)
            {
                Title4_0 = textBox_Title4_0.Text;
                Title_Text4_0 = textBox_Title4_0.Text;
            }

            if (checkBox_title4_1.Checked == true)
            {
                Title4_1 = textBox_Title4_1.Text;
                Title_Text4_1 = textBox_Title4_1.Text;

            }
            if (checkBox_title4_2.Checked == true)
            {
                Title4_2 = textBox_Title4_2.Text;
                Title_Text4_2 = textBox_Title4_2.Text;

            }
            if (checkBox_title4_3.Checked == true)
            {
                Title4_3 = textBox_Title4_3.Text;
                Title_Text4_3 = textBox_Title4_3.Text;
            }
            if (checkBox_Time4.Checked == true)
            {
                switch (comboBox_DisplayAddress4.SelectedIndex)
                {
                    case 0:
                        Title4_0 = Title4_0 + DateTime.Now.ToString(comboBox_time4.Text);
                        Title_Text4_0 = Title_Text4_0 + "/TC" + comboBox_time4.SelectedIndex.ToString() + "#";
                        break;
                    case 1:
                        Title4_1 = Title4_1 + DateTime.Now.ToString(comboBox_time4.Text);
                        Title_Text4_1 = Title_Text4_1 + "/TC" + comboBox_time4.SelectedIndex.ToString() + "#";
                        break;
                    case 2:
                        Title4_2 = Title4_2 + DateTime.Now.ToString(comboBox_time4.Text);
                        Title_Text4_2 = Title_Text4_2 + "/TC" + comboBox_time4.SelectedIndex.ToString() + "#";
                        break;
                    case 3:
                        Title4_3 = Title4_3 + DateTime.Now.ToString(comboBox_time4.Text);
                        Title_Text4_3 = Title_Text4_3 + "/TC" + comboBox_time4.SelectedIndex.ToString() + "#";
                        break;
                }
            }

            // Row order sets the order within a line: row 0 is appended before row 1. Reordering
            // rows therefore reorders both the preview segments and the command tokens.
            for (int i = 0; i < checkBox_Element4.Count; i++)
            {
                if (checkBox_Element4[i].Checked)
                {
                    switch (comboBox_Display4[i].SelectedIndex)
                    {
                        case 0:
                            if (Title4_0 == "")
                            {
                                // Preview and command are built side by side from the same row. On
                                // each line, the n-th preview segment corresponds to the n-th
                                // "/B"-terminated command segment.
                                Element4_0 = Element4_0 + textBox_Content4[i].Text + ":0.00" + textBox_Unit4[i].Text;
                               if (comboBox_ElementAddress4[i].SelectedIndex <= 7)
                               {
                                   Element_text4_0 = Element_text4_0 + textBox_Content4[i].Text + ": /A" + comboBox_ElementAddress4[i].SelectedIndex.ToString() + "# " + textBox_Unit4[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text4_0 = Element_text4_0 + textBox_Content4[i].Text + ": /R" + comboBox_ElementAddress4[i].Text + "# " + textBox_Unit4[i].Text + "/B";
                               }
                            }
                            break;
                        case 1:
                            if (Title4_1 == "")
                            {
                                Element4_1 = Element4_1 + textBox_Content4[i].Text + ":0.00" + textBox_Unit4[i].Text;
                               if (comboBox_ElementAddress4[i].SelectedIndex <= 7)
                               {
                                   Element_text4_1 = Element_text4_1 + textBox_Content4[i].Text + ": /A" + comboBox_ElementAddress4[i].SelectedIndex.ToString() + "# " + textBox_Unit4[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text4_1 = Element_text4_1 + textBox_Content4[i].Text + ": /R" + comboBox_ElementAddress4[i].Text + "# " + textBox_Unit4[i].Text + "/B";
                               }
                            }
                            break;
                        case 2:
                            if (Title4_2 == "")
                            {
                                Element4_2 = Element4_2 + textBox_Content4[i].Text + ":0.00" + textBox_Unit4[i].Text;
                               if (comboBox_ElementAddress4[i].SelectedIndex <= 7)
                               {
                                   Element_text4_2 = Element_text4_2 + textBox_Content4[i].Text + ": /A" + comboBox_ElementAddress4[i].SelectedIndex.ToString() + "# " + textBox_Unit4[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text4_2 = Element_text4_2 + textBox_Content4[i].Text + ": /R" + comboBox_ElementAddress4[i].Text + "# " + textBox_Unit4[i].Text + "/B";
                               }
                            }
                            break;
                        case 3:
                            if (Title4_3 == "")
                            {
                                Element4_3 = Element4_3 + textBox_Content4[i].Text + ":0.00" + textBox_Unit4[i].Text;
                               if (comboBox_ElementAddress4[i].SelectedIndex <= 7)
                               {
                                   Element_text4_3 = Element_text4_3 + textBox_Content4[i].Text + ": /A" + comboBox_ElementAddress4[i].SelectedIndex.ToString() + "# " + textBox_Unit4[i].Text + "/B";
                               }
                               else
                               {
                                   Element_text4_3 = Element_text4_3 + textBox_Content4[i].Text + ": /R" + comboBox_ElementAddress4[i].Text + "# " + textBox_Unit4[i].Text + "/B";
                               }
                            }
                            break;
                    }
                }

            }
            // Join for group 4; each line's command is its title and time part, then its element
            // part.
            Title_Text4_0 = Title_Text4_0 + Element_text4_0;
            Title_Text4_1 = Title_Text4_1 + Element_text4_1;
            Title_Text4_2 = Title_Text4_2 + Element_text4_2;
            Title_Text4_3 = Title_Text4_3 + Element_text4_3;

            // Group 5 (fifth tab), suffix 5; its previews are shown when Tab.SelectedIndex is 4.
            string Title5_0 = "";
            string Title5_1 = "";
            string Title5_2 = "";
            string Title5_3 = "";
            Title_Text5_0 = "";
            Title_Text5_1 = "";
            Title_Text5_2 = "";
            Title_Text5_3 = "";
            string Element5_0 = "";
            string Element5_1 = "";
            string Element5_2 = "";
            string Element5_3 = "";
            Element_text5_0 = "";
            Element_text5_1 = "";
            Element_text5_2 = "";
            Element_text5_3 = "";
          
            // Title5_0 and Title_Text5_0 start from the same text. They only diverge once the time
            // is appended, the preview getting the formatted clock and the command the "/TC"
            // token.
            if (checkBox_title5_0.Checked == true)
            {
                Title5_0 = textBox_Title5_0.Text;
                Title_Text5_0 = textBox_Title5_0.Text;
            }

            if (checkBox_title5_1.Checked == true)
            {
                Title5_1 = textBox_Title5_1.Text;
                Title_Text5_1 = textBox_Title5_1.Text;

            }
            if (checkBox_title5_2.Checked == true)
            {
                Title5_2 = textBox_Title5_2.Text;
                Title_Text5_2 = textBox_Title5_2.Text;

            }
            if (checkBox_title5_3.Checked == true)
            {
                Title5_3 = textBox_Title5_3.Text;
                Title_Text5_3 = textBox_Title5_3.Text;
            }
            // At most one of the four lines of group 5 gets the time, picked by
            // comboBox_DisplayAddress5 independently of which lines have titles.
            if (checkBox_Time5.Checked == true)
            {
                switch (comboBox_DisplayAddress5.SelectedIndex)
                {
                    case 0:
                        Title5_0 = Title5_0 + DateTime.Now.ToString(comboBox_time5.Text);
                        Title_Text5_0 = Title_Text5_0 + "/TC" + comboBox_time5.SelectedIndex.ToString() + "#";
                        break;
                    case 1:
                        Title5_1 = Title5_1 + DateTime.Now.ToString(comboBox_time5.Text);
                        Title_Text5_1 = Title_Text5_1 + "/TC" + comboBox_time5.SelectedIndex.ToString() + "#";
                        break;
                    case 2:
                        Title5_2 = Title5_2 + DateTime.Now.ToString(comboBox_time5.Text);
                        Title_Text5_2 = Title_Text5_2 + "/TC" + comboBox_time5.SelectedIndex.ToString() + "#";
                        break;
                    case 3:
                        Title5_3 = Title5_3 + DateTime.Now.ToString(comboBox_time5.Text);
                        Title_Text5_3 = Title_Text5_3 + "/TC" + comboBox_time5.SelectedIndex.ToString() + "#";
                        break;
                }
            }
           
            // This loop runs after all titles and the time of group 5 are set, which the element
            // gate depends on.
            for (int i = 0; i < checkBox_Element5.Count; i++)
            {
                if (checkBox_Element5[i].Checked)
                {
                    switch (comboBox_Display5[i].SelectedIndex)
                    {
                        case 0:
                            if (Title5_0 == "")
                            {
                                // Content and unit are copied raw. An empty content with unit "V"
                                // still yields ":0.00V" in the preview, and ": /A0# V/B" in the
                                // command when at address index 0.
                                Element5_0 = Element5_0 + textBox_Content5[i].Text + ":0.00" + textBox_Unit5[i].Text;
                                if (comboBox_ElementAddress5[i].SelectedIndex <= 7)
                                {
                                    Element_text5_0 = Element_text5_0 + textBox_Content5[i].Text + ": /A" + comboBox_ElementAddress5[i].SelectedIndex.ToString() + "# " + textBox_Unit5[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text5_0 = Element_text5_0 + textBox_Content5[i].Text + ": /R" + comboBox_ElementAddress5[i].Text + "# " + textBox_Unit5[i].Text + "/B";
                                }
                            }
                            break;
                        case 1:
                            if (Title5_1 == "")
                            {
                                Element5_1 = Element5_1 + textBox_Content5[i].Text + ":0.00" + textBox_Unit5[i].Text;
                                if (comboBox_ElementAddress5[i].SelectedIndex <= 7)
                                {
                                    Element_text5_1 = Element_text5_1 + textBox_Content5[i].Text + ": /A" + comboBox_ElementAddress5[i].SelectedIndex.ToString() + "# " + textBox_Unit5[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text5_1 = Element_text5_1 + textBox_Content5[i].Text + ": /R" + comboBox_ElementAddress5[i].Text + "# " + textBox_Unit5[i].Text + "/B";
                                }
                            }
                            break;
                        case 2:
                            if (Title5_2 == "")
                            {
                                Element5_2 = Element5_2 + textBox_Content5[i].Text + ":0.00" + textBox_Unit5[i].Text;
                                if (comboBox_ElementAddress5[i].SelectedIndex <= 7)
                                {
                                    Element_text5_2 = Element_text5_2 + textBox_Content5[i].Text + ": /A" + comboBox_ElementAddress5[i].SelectedIndex.ToString() + "# " + textBox_Unit5[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text5_2 = Element_text5_2 + textBox_Content5[i].Text + ": /R" + comboBox_ElementAddress5[i].Text + "# " + textBox_Unit5[i].Text + "/B";
                                }
                            }
                            break;
                        case 3:
                            if (Title5_3 == "")
                            {
                                Element5_3 = Element5_3 + textBox_Content5[i].Text + ":0.00" + textBox_Unit5[i].Text;
                                if (comboBox_ElementAddress5[i].SelectedIndex <= 7)
                                {
                                    Element_text5_3 = Element_text5_3 + textBox_Content5[i].Text + ": /A" + comboBox_ElementAddress5[i].SelectedIndex.ToString() + "# " + textBox_Unit5[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text5_3 = Element_text5_3 + textBox_Content5[i].Text + ": /R" + comboBox_ElementAddress5[i].Text + "# " + textBox_Unit5[i].Text + "/B";
                                }
                            }
                            break;
                    }
                }

            }
            // Join for group 5; Element_text5_k keeps its own copy of the element part after this.
            Title_Text5_0 = Title_Text5_0 + Element_text5_0;
            Title_Text5_1 = Title_Text5_1 + Element_text5_1;
            Title_Text5_2 = Title_Text5_2 + Element_text5_2;
            Title_Text5_3 = Title_Text5_3 + Element_text5_3;

            // Group 6 (sixth tab), suffix 6; its previews are shown when Tab.SelectedIndex is 5.
            string Title6_0 = "";
            string Title6_1 = "";
            string Title6_2 = "";
            string Title6_3 = "";
            Title_Text6_0 = "";
            Title_Text6_1 = "";
            Title_Text6_2 = "";
            Title_Text6_3 = "";
            string Element6_0 = "";
            string Element6_1 = "";
            string Element6_2 = "";
            string Element6_3 = "";
            Element_text6_0 = "";
            Element_text6_1 = "";
            Element_text6_2 = "";
            Element_text6_3 = "";
           
            if (checkBox_title6_0.Checked == true)
            {
                Title6_0 = textBox_Title6_0.Text;
                Title_Text6_0 = textBox_Title6_0.Text;
            }

            if (checkBox_title6_1.Checked == true)
            {
                Title6_1 = textBox_Title6_1.Text;
                Title_Text6_1 = textBox_Title6_1.Text;

            }
            if (checkBox_title6_2.Checked == true)
            {
                Title6_2 = textBox_Title6_2.Text;
                Title_Text6_2 = textBox_Title6_2.Text;

            }
            if (checkBox_title6_3.Checked == true)
            {
                Title6_3 = textBox_Title6_3.Text;
                Title_Text6_3 = textBox_Title6_3.Text;
            }
            // If the line chosen for the time also has a title, the clock follows the title with
            // no space, and elements aimed at that line are skipped. Choosing an untitled line
            // gives a clock-only line instead.
            if (checkBox_Time6.Checked == true)
            {
                switch (comboBox_DisplayAddress6.SelectedIndex)
                {
                    case 0:
                        Title6_0 = Title6_0 + DateTime.Now.ToString(comboBox_time6.Text);
                        Title_Text6_0 = Title_Text6_0 + "/TC" + comboBox_time6.SelectedIndex.ToString() + "#";
                        break;
                    case 1:
                        Title6_1 = Title6_1 + DateTime.Now.ToString(comboBox_time6.Text);
                        Title_Text6_1 = Title_Text6_1 + "/TC" + comboBox_time6.SelectedIndex.ToString() + "#";
                        break;
                    case 2:
                        Title6_2 = Title6_2 + DateTime.Now.ToString(comboBox_time6.Text);
                        Title_Text6_2 = Title_Text6_2 + "/TC" + comboBox_time6.SelectedIndex.ToString() + "#";
                        break;
                    case 3:
                        Title6_3 = Title6_3 + DateTime.Now.ToString(comboBox_time6.Text);
                        Title_Text6_3 = Title_Text6_3 + "/TC" + comboBox_time6.SelectedIndex.ToString() + "#";
                        break;
                }
            }
           
            // The element lists for group 6 are indexed by the same i as checkBox_Element6, as in
            // every group.
            for (int i = 0; i < checkBox_Element6.Count; i++)
            {
                if (checkBox_Element6[i].Checked)
                {
                    switch (comboBox_Display6[i].SelectedIndex)
                    {
                        case 0:
                            if (Title6_0 == "")
                            {
                                Element6_0 = Element6_0 + textBox_Content6[i].Text + ":0.00" + textBox_Unit6[i].Text;
                                if (comboBox_ElementAddress6[i].SelectedIndex <= 7)
                                {
                                    Element_text6_0 = Element_text6_0 + textBox_Content6[i].Text + ": /A" + comboBox_ElementAddress6[i].SelectedIndex.ToString() + "# " + textBox_Unit6[i].Text + "/B";
                                }
                                else
                                {
                                    // This "/R" form matches the one in the other branches; the
                                    // different spacing in the source does not change the text
                                    // produced.
                                    Element_text6_0 = Element_text6_0 + textBox_Content6[i].Text + ": /R" +comboBox_ElementAddress6[i].Text+  "# " + textBox_Unit6[i].Text + "/B";
                                }
                            }
                            break;
                        case 1:
                            if (Title6_1 == "")
                            {
                                Element6_1 = Element6_1 + textBox_Content6[i].Text + ":0.00" + textBox_Unit6[i].Text;
                                if (comboBox_ElementAddress6[i].SelectedIndex <= 7)
                                {
                                    Element_text6_1 = Element_text6_1 + textBox_Content6[i].Text + ": /A" + comboBox_ElementAddress6[i].SelectedIndex.ToString() + "# " + textBox_Unit6[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text6_1 = Element_text6_1 + textBox_Content6[i].Text + ": /R" + comboBox_ElementAddress6[i].Text + "# " + textBox_Unit6[i].Text + "/B";
                                }
                            }
                            break;
                        case 2:
                            if (Title6_2 == "")
                            {
                                Element6_2 = Element6_2 + textBox_Content6[i].Text + ":0.00" + textBox_Unit6[i].Text;
                                if (comboBox_ElementAddress6[i].SelectedIndex <= 7)
                                {
                                    Element_text6_2 = Element_text6_2 + textBox_Content6[i].Text + ": /A" + comboBox_ElementAddress6[i].SelectedIndex.ToString() + "# " + textBox_Unit6[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text6_2 = Element_text6_2 + textBox_Content6[i].Text + ": /R" +comboBox_ElementAddress6[i].Text+ "# " + textBox_Unit6[i].Text + "/B";
                                }
                            }
                            break;
                        case 3:
                            if (Title6_3 == "")
                            {
                                Element6_3 = Element6_3 + textBox_Content6[i].Text + ":0.00" + textBox_Unit6[i].Text;
                                if (comboBox_ElementAddress6[i].SelectedIndex <= 7)
                                {
                                    Element_text6_3 = Element_text6_3 + textBox_Content6[i].Text + ": /A" + comboBox_ElementAddress6[i].SelectedIndex.ToString() + "# " + textBox_Unit6[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text6_3 = Element_text6_3 + textBox_Content6[i].Text + ": /R" + comboBox_ElementAddress6[i].Text + "# " + textBox_Unit6[i].Text + "/B";
                                }
                            }
                            break;
                    }
                }

            }
            // Join for group 6.
            Title_Text6_0 = Title_Text6_0 + Element_text6_0;
            Title_Text6_1 = Title_Text6_1 + Element_text6_1;
            Title_Text6_2 = Title_Text6_2 + Element_text6_2;
            Title_Text6_3 = Title_Text6_3 + Element_text6_3;

            // Group 7 (seventh tab), suffix 7; its previews are shown when Tab.SelectedIndex is 6.
            string Title7_0 = "";
            string Title7_1 = "";
            string Title7_2 = "";
            string Title7_3 = "";
            Title_Text7_0 = "";
            Title_Text7_1 = "";
            Title_Text7_2 = "";
            Title_Text7_3 = "";
            string Element7_0 = "";
            string Element7_1 = "";
            string Element7_2 = "";
            string Element7_3 = "";
            Element_text7_0 = "";
            Element_text7_1 = "";
            Element_text7_2 = "";
            Element_text7_3 = "";
            
           
            if (checkBox_title7_0.Checked == true)
            {
                Title7_0 = textBox_Title7_0.Text;
                Title_Text7_0 = textBox_Title7_0.Text;
            }

            if (checkBox_title7_1.Checked == true)
            {
                Title7_1 = textBox_Title7_1.Text;
                Title_Text7_1 = textBox_Title7_1.Text;

            }
            if (checkBox_title7_2.Checked == true)
            {
                Title7_2 = textBox_Title7_2.Text;
                Title_Text7_2 = textBox_Title7_2.Text;

            }
            if (checkBox_title7_3.Checked == true)
            {
                Title7_3 = textBox_Title7_3.Text;
                Title_Text7_3 = textBox_Title7_3.Text;
            }
            // comboBox_time7 supplies both the format string (its Text) for the preview and the
            // entry position (its SelectedIndex) for the command.
            if (checkBox_Time7.Checked == true)
            {
                switch (comboBox_DisplayAddress7.SelectedIndex)
                {
                    case 0:
                        Title7_0 = Title7_0 + DateTime.Now.ToString(comboBox_time7.Text);
                        Title_Text7_0 = Title_Text7_0 + "/TC" + comboBox_time7.SelectedIndex.ToString() + "#";
                        break;
                    case 1:
                        Title7_1 = Title7_1 + DateTime.Now.ToString(comboBox_time7.Text);
                        Title_Text7_1 = Title_Text7_1 + "/TC" + comboBox_time7.SelectedIndex.ToString() + "#";
                        break;
                    case 2:
                        Title7_2 = Title7_2 + DateTime.Now.ToString(comboBox_time7.Text);
                        Title_Text7_2 = Title_Text7_2 + "/TC" + comboBox_time7.SelectedIndex.ToString() + "#";
                        break;
                    case 3:
                        Title7_3 = Title7_3 + DateTime.Now.ToString(comboBox_time7.Text);
                        Title_Text7_3 = Title_Text7_3 + "/TC" + comboBox_time7.SelectedIndex.ToString() + "#";
                        break;
                }
            }
        
            for (int i = 0; i < checkBox_Element7.Count; i++)
            {
                if (checkBox_Element7[i].Checked)
                {
                    switch (comboBox_Display7[i].SelectedIndex)
                    {
                        case 0:
                            if (Title7_0 == "")
                            {
                                // Here too the preview uses the ":0.00" placeholder while the
                                // command carries the address token.
                                Element7_0 = Element7_0 + textBox_Content7[i].Text + ":0.00" + textBox_Unit7[i].Text;
                                if (comboBox_ElementAddress7[i].SelectedIndex <= 7)
                                {
                                    Element_text7_0 = Element_text7_0 + textBox_Content7[i].Text + ": /A" + comboBox_ElementAddress7[i].SelectedIndex.ToString() + "# " + textBox_Unit7[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text7_0 = Element_text7_0 + textBox_Content7[i].Text + ": /R" + comboBox_ElementAddress7[i].Text + "# " + textBox_Unit7[i].Text + "/B";
                                }

                            }
                            break;
                        case 1:
                            if (Title7_1 == "")
                            {
                                Element7_1 = Element7_1 + textBox_Content7[i].Text + ":0.00" + textBox_Unit7[i].Text;
                                if (comboBox_ElementAddress7[i].SelectedIndex <= 7)
                                {
                                    Element_text7_1 = Element_text7_1 + textBox_Content7[i].Text + ": /A" + comboBox_ElementAddress7[i].SelectedIndex.ToString() + "# " + textBox_Unit7[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text7_1 = Element_text7_1 + textBox_Content7[i].Text + ": /R" + comboBox_ElementAddress7[i].Text + "# " + textBox_Unit7[i].Text + "/B";
                                }
                            }
                            break;
                        case 2:
                            if (Title7_2 == "")
                            {
                                Element7_2 = Element7_2 + textBox_Content7[i].Text + ":0.00" + textBox_Unit7[i].Text;
                                if (comboBox_ElementAddress7[i].SelectedIndex <= 7)
                                {
                                    Element_text7_2 = Element_text7_2 + textBox_Content7[i].Text + ": /A" + comboBox_ElementAddress7[i].SelectedIndex.ToString() + "# " + textBox_Unit7[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text7_2 = Element_text7_2 + textBox_Content7[i].Text + ": /R" + comboBox_ElementAddress7[i].Text + "# " + textBox_Unit7[i].Text + "/B";
                                }
                            }
                            break;
                        case 3:
                            if (Title7_3 == "")
                            {
                                Element7_3 = Element7_3 + textBox_Content7[i].Text + ":0.00" + textBox_Unit7[i].Text;
                                if (comboBox_ElementAddress7[i].SelectedIndex <= 7)
                                {
                                    Element_text7_3 = Element_text7_3 + textBox_Content7[i].Text + ": /A" + comboBox_ElementAddress7[i].SelectedIndex.ToString() + "# " + textBox_Unit7[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text7_3 = Element_text7_3 + textBox_Content7[i].Text + ": /R" + comboBox_ElementAddress7[i].Text + "# " + textBox_Unit7[i].Text + "/B";
                                }
                            }
                            break;
                    }
                }

            }
            // Join for group 7.
            Title_Text7_0 = Title_Text7_0 + Element_text7_0;
            Title_Text7_1 = Title_Text7_1 + Element_text7_1;
            Title_Text7_2 = Title_Text7_2 + Element_text7_2;
            Title_Text7_3 = Title_Text7_3 + Element_text7_3;

            // Group 8 (eighth and last tab), suffix 8; its previews are shown when
            // Tab.SelectedIndex is 7.
            string Title8_0 = "";
            string Title8_1 = "";
            string Title8_2 = "";
            string Title8_3 = "";
            Title_Text8_0 = "";
            Title_Text8_1 = "";
            Title_Text8_2 = "";
            Title_Text8_3 = "";
            string Element8_0 = "";
            string Element8_1 = "";
            string Element8_2 = "";
            string Element8_3 = "";
            Element_text8_0 = "";
            Element_text8_1 = "";
            Element_text8_2 = "";
            Element_text8_3 = "";
          
            if (checkBox_title8_0.Checked == true)
            {
                Title8_0 = textBox_Title8_0.Text;
                Title_Text8_0 = textBox_Title8_0.Text;
            }

            if (checkBox_title8_1.Checked == true)
            {
                Title8_1 = textBox_Title8_1.Text;
                Title_Text8_1 = textBox_Title8_1.Text;

            }
            if (checkBox_title8_2.Checked == true)
            {
                Title8_2 = textBox_Title8_2.Text;
                Title_Text8_2 = textBox_Title8_2.Text;

            }
            if (checkBox_title8_3.Checked == true)
            {
                Title8_3 = textBox_Title8_3.Text;
                Title_Text8_3 = textBox_Title8_3.Text;
            }
            // Same time step as the other groups, driven by comboBox_DisplayAddress8 and
            // comboBox_time8.
            if (checkBox_Time8.Checked == true)
            {
                switch (comboBox_DisplayAddress8.SelectedIndex)
                {
                  case 0:
                        Title8_0 = Title8_0 + DateTime.Now.ToString(comboBox_time8.Text);
                        Title_Text8_0 = Title_Text8_0 + "/TC" + comboBox_time8.SelectedIndex.ToString() + "#";
                        break;
                    case 1:
                        Title8_1 = Title8_1 + DateTime.Now.ToString(comboBox_time8.Text);
                        Title_Text8_1 = Title_Text8_1 + "/TC" + comboBox_time8.SelectedIndex.ToString() + "#";
                        break;
                        case 2:
                        Title8_2 = Title8_2 + DateTime.Now.ToString(comboBox_time8.Text);
                        Title_Text8_2 = Title_Text8_2 + "/TC" + comboBox_time8.SelectedIndex.ToString() + "#";
                        break;
                     case 3:
                         Title8_3 = Title8_3 + DateTime.Now.ToString(comboBox_time8.Text);
                         Title_Text8_3 = Title_Text8_3 + "/TC" + comboBox_time8.SelectedIndex.ToString() + "#";
                        break;
                }
            }
        
            // Element loop for group 8, bounded by checkBox_Element8.Count.
            for (int i = 0; i < checkBox_Element8.Count; i++)
            {
                if (checkBox_Element8[i].Checked)
                {
                    switch (comboBox_Display8[i].SelectedIndex)
                    {
                        case 0:
                            if (Title8_0 == "")
                            {
                                Element8_0 = Element8_0 + textBox_Content8[i].Text + ":0.00" + textBox_Unit8[i].Text;
                                if (comboBox_ElementAddress8[i].SelectedIndex <= 7)
                                {
                                    Element_text8_0 = Element_text8_0 + textBox_Content8[i].Text + ": /A" + comboBox_ElementAddress8[i].SelectedIndex.ToString() + "# " + textBox_Unit8[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text8_0 = Element_text8_0 + textBox_Content8[i].Text + ": /R" + comboBox_ElementAddress8[i].Text + "# " + textBox_Unit8[i].Text + "/B";
                                }

                            }
                            break;
                        case 1:
                            if (Title8_1 == "")
                            {
                                Element8_1 = Element8_1 + textBox_Content8[i].Text + ":0.00" + textBox_Unit8[i].Text;
                                if (comboBox_ElementAddress8[i].SelectedIndex <= 7)
                                {
                                    Element_text8_1 = Element_text8_1 + textBox_Content8[i].Text + ": /A" + comboBox_ElementAddress8[i].SelectedIndex.ToString() + "# " + textBox_Unit8[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text8_1 = Element_text8_1 + textBox_Content8[i].Text + ": /R" + comboBox_ElementAddress8[i].Text + "# " + textBox_Unit8[i].Text + "/B";
                                }
                            }
                            break;
                        case 2:
                            if (Title8_2 == "")
                            {
                                Element8_2 = Element8_2 + textBox_Content8[i].Text + ":0.00" + textBox_Unit8[i].Text;
                                if (comboBox_ElementAddress8[i].SelectedIndex <= 7)
                                {
                                    Element_text8_2 = Element_text8_2 + textBox_Content8[i].Text + ": /A" + comboBox_ElementAddress8[i].SelectedIndex.ToString() + "# " + textBox_Unit8[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text8_2 = Element_text8_2 + textBox_Content8[i].Text + ": /R" + comboBox_ElementAddress8[i].Text + "# " + textBox_Unit8[i].Text + "/B";
                                }
                            }
                            break;
                        case 3:
                            if (Title8_3 == "")
                            {
                                Element8_3 = Element8_3 + textBox_Content8[i].Text + ":0.00" + textBox_Unit8[i].Text;
                                if (comboBox_ElementAddress8[i].SelectedIndex <= 7)
                                {
                                    Element_text8_3 = Element_text8_3 + textBox_Content8[i].Text + ": /A" + comboBox_ElementAddress8[i].SelectedIndex.ToString() + "# " + textBox_Unit8[i].Text + "/B";
                                }
                                else
                                {
                                    Element_text8_3 = Element_text8_3 + textBox_Content8[i].Text + ": /R" + comboBox_ElementAddress8[i].Text + "# " + textBox_Unit8[i].Text + "/B";
                                }
                            }
                            break;
                    }
                }

            }
            // Last join. Every Title_TextN_k and Element_textN_k field for all eight groups is now
            // set for this tick, before any preview is written to the screen.
            Title_Text8_0 = Title_Text8_0 + Element_text8_0;
            Title_Text8_1 = Title_Text8_1 + Element_text8_1;
            Title_Text8_2 = Title_Text8_2 + Element_text8_2;
            Title_Text8_3 = Title_Text8_3 + Element_text8_3;



            // Only the writes to textBoxes sit inside the try. Any exception raised there, such as
            // one from textBoxes holding fewer than four boxes, is caught and discarded. Boxes
            // assigned before it keep their new text, and the command fields were already set
            // before this point.
            try
            {
                // Tab index 0 maps to group 1, up to index 7 for group 8. Any other index matches
                // no case, and the boxes are left unchanged.
                switch (Tab.SelectedIndex)
                {
                  
                    case 0:
                        // Each box gets the title and time part followed by the element part.
                        // Because of the gate, the element part is empty whenever the title or
                        // time produced text, giving for example "Hall14:05" or "T:0.00CH:0.00%".
                        textBoxes[0].Text = Title1_0 + Element1_0;
                        textBoxes[1].Text = Title1_1 + Element1_1;
                        textBoxes[2].Text = Title1_2 + Element1_2;
                        textBoxes[3].Text = Title1_3 + Element1_3;
                        break;
                   
                    case 1:
                        // Second tab: the four group 2 previews go to the same four boxes used by
                        // every other tab.
                        textBoxes[0].Text = Title2_0 + Element2_0;
                        textBoxes[1].Text = Title2_1 + Element2_1;
                        textBoxes[2].Text = Title2_2 + Element2_2;
                        textBoxes[3].Text = Title2_3 + Element2_3;
                        break;
                    
                    case 2:
                        // Third tab, group 3 previews.
                        textBoxes[0].Text = Title3_0 + Element3_0;
                        textBoxes[1].Text = Title3_1 + Element3_1;
                        textBoxes[2].Text = Title3_2 + Element3_2;
                        textBoxes[3].Text = Title3_3 + Element3_3;
                        break;
                   
                    case 3:
                        // Fourth tab, group 4 previews.
                        textBoxes[0].Text = Title4_0 + Element4_0;
                        textBoxes[1].Text = Title4_1 + Element4_1;
                        textBoxes[2].Text = Title4_2 + Element4_2;
                        textBoxes[3].Text = Title4_3 + Element4_3;
                        break;
                    
                    case 4:
                        // Fifth tab, group 5 previews.
                        textBoxes[0].Text = Title5_0 + Element5_0;
                        textBoxes[1].Text = Title5_1 + Element5_1;
                        textBoxes[2].Text = Title5_2 + Element5_2;
                        textBoxes[3].Text = Title5_3 + Element5_3;
                        break;
                  
                    case 5:
                        // Sixth tab, group 6 previews.
                        textBoxes[0].Text = Title6_0 + Element6_0;
                        textBoxes[1].Text = Title6_1 + Element6_1;
                        textBoxes[2].Text = Title6_2 + Element6_2;
                        textBoxes[3].Text = Title6_3 + Element6_3;
                        break;
                   
                    case 6:
                        // Seventh tab, group 7 previews.
                        textBoxes[0].Text = Title7_0 + Element7_0;
                        textBoxes[1].Text = Title7_1 + Element7_1;
                        textBoxes[2].Text = Title7_2 + Element7_2;
                        textBoxes[3].Text = Title7_3 + Element7_3;
                        break;
                    
                    case 7:
                        // Eighth tab, group 8 previews.
                        textBoxes[0].Text = Title8_0 + Element8_0;
                        textBoxes[1].Text = Title8_1 + Element8_1;
                        textBoxes[2].Text = Title8_2 + Element8_2;
                        textBoxes[3].Text = Title8_3 + Element8_3;
                        break;
                }
            }
            catch (Exception)
            {
                    
            }
        }
    }
}
