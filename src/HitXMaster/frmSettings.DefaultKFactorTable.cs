/*
 * Resets the device's K-factor curve to a default table and sends it to the device as register
 * writes. LoadDefaultKFactorTable builds a 20-point table in memory, writes the point count to
 * register 2008, then walks the rows and writes each frequency and K-factor through LanrovanWrite
 * as a big-endian float into a computed register. Point writes happen only while devicePresent is
 * "Y" and isConnected is true; otherwise the user gets one message and nothing more is sent.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using SerialPortTerminal;
using System.Threading;
using Microsoft.Office.Interop.Excel;
using System.Globalization;
using Microsoft.Win32;
using System.Data;


namespace HitXMaster
{
    public partial class frmSettings : Form
    {

        void LoadDefaultKFactorTable()
        {
            int n = 20;

            string fc = string.Empty;
            string kfa = string.Empty;
            string nbr = string.Empty;
            string strAddrValue = string.Empty;
            // Base register of the point block; every frequency and K-factor address below is an
            // offset from 2011.
            ushort pNumReg = 2011;
            ushort pUnitID = 0;
            ushort regaddr = 0;
            float value1 = 0;
            double value2 = 0;
            float floatvalue;
            byte[] aValueArray = new byte[4];
            string valueString = string.Empty;
            string[] allTestLogInfo = new string[n];
            string context = string.Empty;
            int rowCntr = 0;
            int index = 0;
            DataTable dataTable = new DataTable("dataTable");
            dataTable.Reset();
            dataTable.Columns.Add(new DataColumn("Nbr"));
            dataTable.Columns.Add(new DataColumn("Frequency"));
            dataTable.Columns.Add(new DataColumn("KFactor"));
            dataTable.AcceptChanges();

            for (int i = 0; i < n; i++)
            {
                DataRow dr = dataTable.NewRow();
                dr[0] = ((n - i).ToString());
                // Frequencies step down by 0.001: i = 0 gives 5000, i = 19 gives 4999.981. Nbr
                // counts 20 down to 1, so each row's Nbr is its register index below plus one.
                dr[1] = (5000.000 - (0.001 * i)).ToString();
                dr[2] = "1.000";
                dataTable.Rows.Add(dr);
            }
            dataTable.AcceptChanges();

            // The handler is detached while Text is set in code so cb_Changed does not react to
            // this update, and is reattached after the count is written.
            cmbTablePoints.SelectedIndexChanged -= cb_Changed;
            cmbTablePoints.Text = n.ToString();
            // The point count, 20, goes to register 2008 before any point is written, even when
            // the device is not connected.
            WriteOneRegister(2008, cmbTablePoints.Text);
            cmbTablePoints.SelectedIndexChanged += cb_Changed;


            foreach (DataRow r in dataTable.Rows)
            {
                // Index runs from n - 1 down to 0 and picks the register pair for this point.
                index = n - rowCntr - 1;
                fc = r["Frequency"].ToString();
                kfa = r["KFactor"].ToString();

                value1 = float.Parse(fc, System.Globalization.CultureInfo.InvariantCulture);
                value2 = float.Parse(kfa, System.Globalization.CultureInfo.InvariantCulture);

                // Only the K-factor's decimal places follow cmbKFactorDec; the frequency is always
                // three decimals, and any other setting also gives three. With "0", the format 0.
                // rounds to a whole number, so 1.000 becomes 1.
                switch (cmbKFactorDec.Text)
                {
                    case "0":
                        fc = String.Format("{0:0.000}", value1);
                        kfa = String.Format("{0:0.}", value2);
                        break;
                    case "1":
                        fc = String.Format("{0:0.000}", value1);
                        kfa = String.Format("{0:0.0}", value2);
                        break;
                    case "2":
                        fc = String.Format("{0:0.000}", value1);
                        kfa = String.Format("{0:0.00}", value2);
                        break;
                    case "3":
                        fc = String.Format("{0:0.000}", value1);
                        kfa = String.Format("{0:0.000}", value2);
                        break;
                    default:
                        fc = String.Format("{0:0.000}", value1);
                        kfa = String.Format("{0:0.000}", value2);
                        break;
                }

                // The formatted text, not value1, is written, so the device gets the value at the
                // chosen precision. BitConverter returns host order, little-endian on Windows, so
                // the reverse sends the most significant byte first.
                floatvalue = float.Parse(fc, System.Globalization.CultureInfo.InvariantCulture);
                aValueArray = BitConverter.GetBytes(floatvalue);
                Array.Reverse(aValueArray);

                if ((devicePresent == "Y") && (isConnected == true))
                {
                    // Floats take two registers each, in four runs: frequencies for index 0..11 at
                    // 2011..2033, K-factors 0..11 at 2035..2057, frequencies 12..19 at 2059..2073,
                    // K-factors 12..19 at 2075..2089. Index 12 gives 2011 + 24 + 24 = 2059 here
                    // and 2011 + 40 + 24 = 2075 below.
                    if (index < 12)
                    {
                        regaddr = (ushort)((pNumReg) + (index * 2));
                    }
                    else
                    {
                        regaddr = (ushort)((pNumReg) + 24 + (index * 2));
                    }
                    LanrovanWrite(regaddr, 1, aValueArray, fc);
                    context = rowCntr.ToString() + " " + pUnitID.ToString() + " " + index.ToString() + " " + regaddr.ToString() + " " + fc.ToString() + " " + kfa.ToString();
                }

                floatvalue = float.Parse(kfa, System.Globalization.CultureInfo.InvariantCulture);
                aValueArray = BitConverter.GetBytes(floatvalue);
                Array.Reverse(aValueArray);

                if ((devicePresent == "Y") && (isConnected == true))
                {
                    if (index < 12)
                    {
                        regaddr = (ushort)((pNumReg) + 24 + (index * 2));
                    }
                    else
                    {
                        regaddr = (ushort)((pNumReg) + 40 + (index * 2));
                    }
                    LanrovanWrite(regaddr, 1, aValueArray, kfa);
                    allTestLogInfo[rowCntr] = context + " " + rowCntr.ToString() + " " + pUnitID.ToString() + " " + index.ToString() + " " + regaddr.ToString() + " " + fc.ToString() + " " + kfa.ToString();
                }
                else
                {
                    // When disconnected this runs on the first row, so no point is written and the
                    // method ends after one message.
                    MessageBox.Show("Device is not connected.");
                    return;
                }

                rowCntr++;
            }
        }

        public delegate void AppendLogDelegate(string log);

        /// <summary>
        /// Static, so both timers are shared by every frmSettings instance; this Timer type raises
        /// Tick on the UI thread.
        /// </summary>
        static System.Windows.Forms.Timer aTimer = new System.Windows.Forms.Timer();

        static System.Windows.Forms.Timer sTimer = new System.Windows.Forms.Timer();
    }
}
