/*
 * Scales a form's direct child controls in proportion to how far the form has grown or shrunk
 * since a recorded baseline. Initialize stores the form's bounds at index 0 of oldCtrl and each
 * child's bounds after it, in Controls order. ReSize divides the current form size by that
 * baseline and applies the ratios to the stored child rectangles, matching children by position.
 * ReSize does nothing until Initialize has run.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace MelroVo
{
   public class AutoSizeFormClass
   {
       /// <summary>
       /// 记录窗体和其控件的初始位置和大小
       /// </summary>
       public struct controlRect
       {
           public int Left;

           public int Top;

           public int Width;

           public int Height;
       }

       /// <summary>
       /// Set by Initialize. While it is false, ReSize returns at once, before it touches oldCtrl.
       /// </summary>
       private bool _Flag;

       public bool Flag
       {
           get { return _Flag; }
           set { _Flag = value; }
       }


       /// <summary>
       /// Child count captured by Initialize. ReSize skips all work when the form's count differs,
       /// because the positional pairing with oldCtrl would no longer match.
       /// </summary>
       private int _Number;

       public int Number
       {
           get { return _Number; }
           set { _Number = value; }
       }

       /// <summary>
       /// 记录窗体和其控件当前位置和大小
       /// </summary>
       List<controlRect> oldCtrl;


       /// <summary>
       /// 初始化窗体尺寸，记录控件位置
       /// </summary>
       /// <param name="mForm">需要改变的窗体</param>
       public void Initialize(Form mForm)
       {
           oldCtrl = new List<controlRect>();

           controlRect cR;

           cR.Left = mForm.Left;
           cR.Top = mForm.Top;
           cR.Width = mForm.Width;
           cR.Height = mForm.Height;

           oldCtrl.Add(cR);

           foreach (Control control in mForm.Controls)
           {
               controlRect tempRect;

               tempRect.Left = control.Left;
               tempRect.Top = control.Top;
               tempRect.Width = control.Width;
               tempRect.Height = control.Height;

               oldCtrl.Add(tempRect);
           }
           Flag = true;
           Number = mForm.Controls.Count;
       }

       /// <summary>
       /// 改变窗体元素自动适应屏幕分辨率
       /// </summary>
       /// <param name="mForm">需要自动调整的窗体</param>
       public void ReSize(Form mForm)
       {
           if (!Flag)
               return;
           // Example: a baseline width of 800 and a current width of 1000 give wScale 1.25, so a
           // child recorded at Left 40, Width 200 becomes Left 50, Width 250.
           float wScale = (float)mForm.Width / (float)oldCtrl[0].Width; //新旧窗体之间的比例，与最初的时候相比
           float hScale = (float)mForm.Height / (float)oldCtrl[0].Height;
           int ctrLeft0, ctrTop0, ctrWidth0, ctrHeight0;
           int ctrlNo = 1;//第1个是mForm自身的高度宽度，所以窗体控件从第2个开始
           try
           {
               if (mForm.Controls.Count != Number) return;
               foreach (Control c in mForm.Controls )
               {
                   ctrLeft0 = oldCtrl[ctrlNo].Left;
                   ctrTop0 = oldCtrl[ctrlNo].Top;
                   ctrWidth0 = oldCtrl[ctrlNo].Width;
                   ctrHeight0 = oldCtrl[ctrlNo].Height;

                    // Scaling always starts from the recorded values rather than the current ones,
                    // so rounding from the int casts does not build up over repeated resizes.
                    c.Left = (int)(ctrLeft0 * wScale);//新旧控件之间的线性比例
                    c.Top = (int)(ctrTop0 * hScale);
                    c.Width = (int)(ctrWidth0 * wScale);
                    c.Height = (int)(ctrHeight0 * hScale);
                    
                    ctrlNo += 1;
                }
           }
           catch
           { }

       }
   }
}
