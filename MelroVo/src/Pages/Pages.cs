/*
 * Declares each tree page as a RegPage whose constructor passes a lambda that picks one register
 * group out of RemoteMCU, so the base class handles reading, saving and display. The two S17X
 * pages subclass an existing page and add nothing. The network page adds two combo boxes to the
 * button bar. The Ethernet page registers a converter that lets the property grid edit a byte[,]
 * address table as one line of text.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace MelroVo
{
    // The tree's pages (frmRTU.Pages.cs), each a RegPage over its register group.
    public class IDD_TREETEST_FORM : RegPage { public IDD_TREETEST_FORM() : base(m => m.DEVICE_COF) { } }
    public class IDD_TEL_COF : RegPage { public IDD_TEL_COF() : base(m => m.TEL_COF) { } }
    public class IDD_DOUT_COF : RegPage { public IDD_DOUT_COF() : base(m => m.DOUT_COF) { } }
    public class IDD_CALLCTRL : RegPage { public IDD_CALLCTRL() : base(m => m.CALLCTRL) { } }
    public class IDD_DINTRIGGER : RegPage { public IDD_DINTRIGGER() : base(m => m.DINTRIGGER) { } }
    public class IDD_DIN_ALARM : RegPage { public IDD_DIN_ALARM() : base(m => m.DIN_ALARM) { } }
    public class IDD_AINTRIGGER : RegPage { public IDD_AINTRIGGER() : base(m => m.AINTRIGGER) { } }
    public class IDD_AIN_ALARM : RegPage { public IDD_AIN_ALARM() : base(m => m.AIN_ALARM) { } }
    public class IDD_CLK_TIMER : RegPage { public IDD_CLK_TIMER() : base(m => m.CLK_TIMER) { } }
    /// <summary>
    /// Inherits IDD_CLK_TIMER unchanged, so it shows and saves the same CLK_TIMER group.
    /// </summary>
    public class IDD_CLK_TIMER_S17X : IDD_CLK_TIMER { }
    public class IDD_SEC_TIMER : RegPage { public IDD_SEC_TIMER() : base(m => m.SEC_TIMER) { } }
    /// <summary>
    /// Inherits IDD_ASSOCIATE unchanged and adds no members.
    /// </summary>
    public class IDD_ASSOCIATE_S17X : IDD_ASSOCIATE { }
    public class IDD_COM_COF : RegPage { public IDD_COM_COF() : base(m => m.COM_COF) { } }
    public class IDD_COM_DEBUG : RegPage { public IDD_COM_DEBUG() : base(m => m.COM_DEBUG) { } }
    public class IDD_USER : RegPage { public IDD_USER() : base(m => m.USER) { } }

    public class IDD_NETCONFIG : RegPage
    {
        public ComboBox MainConnect = new ComboBox();
        public ComboBox AideConnect = new ComboBox();

        public IDD_NETCONFIG() : base(m => m.NETCONFIG)
        {
            // The base constructor runs first, so these boxes follow Read, Save and the status
            // label in the bar's flow order. Nothing here fills them with items.
            bar.Controls.Add(MainConnect);
            bar.Controls.Add(AideConnect);
        }
    }
}

namespace MelroVo.Dialog
{
    public class IDD_ETHERNET_COF : RegPage
    {
        /// <summary>
        /// A static constructor runs once, before the first instance is created. The attribute is
        /// added to the type byte[,] itself, so every byte[,] property shown in any PropertyGrid
        /// afterwards uses IpRowsConverter.
        /// </summary>
        static IDD_ETHERNET_COF()
        {
            TypeDescriptor.AddAttributes(typeof(byte[,]), new TypeConverterAttribute(typeof(IpRowsConverter)));
        }

        public IDD_ETHERNET_COF() : base(m => m.Ethernet_COF) { }
    }

    /// <summary>
    /// EtherSlaveIp (byte[5,4]) in the grid: one text "a.b.c.d; a.b.c.d; ...", a row per address.
    /// </summary>
    public class IpRowsConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            byte[,] b = (byte[,])value;
            string s = "";
            for (int i = 0; i < b.GetLength(0); i++)
                for (int j = 0; j < b.GetLength(1); j++)
                    s += (j > 0 ? "." : i > 0 ? "; " : "") + b[i, j];
            return s;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            byte[,] b = (byte[,])((byte[,])context.PropertyDescriptor.GetValue(context.Instance)).Clone();
            string[] rows = ((string)value).Split(';');
            for (int i = 0; i < b.GetLength(0) && i < rows.Length; i++)
            {
                // Trim drops the space after each semicolon. byte.Parse throws FormatException on
                // non-numeric text and OverflowException above 255, such as 256. Rows and parts
                // beyond the table's size are ignored.
                string[] parts = rows[i].Trim().Split('.');
                for (int j = 0; j < b.GetLength(1) && j < parts.Length; j++)
                    b[i, j] = byte.Parse(parts[j]);
            }
            return b;
        }
    }
}
