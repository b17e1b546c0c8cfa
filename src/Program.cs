/*
 * Reads the stored registration code from the database and derives an expected code from the first
 * disk's serial number. It saves the expected code in a shared static field and compares the two
 * codes, opening the main form on a match and the disk-information form otherwise.
 */
using System;
using System.Windows.Forms;
using System.Data;
using BeltScale.Model;
using BeltScale.Operation;
using HardDiskInfo;

namespace BeltScale
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Select operate = new Select();

            string G_RegisterInfo;//注册码
            string G_Register_ToCheck;
            string machineCode = "";//机器码,不可变
            string s = "";
            string SerialNumber;

            using (DataTable RegisterInfo = operate.select_RegisterInfo())
            {
                // Only the first row is read, so the table must hold at least one row.
                G_RegisterInfo = RegisterInfo.Rows[0]["registration_code"].ToString();
            }

            HardDiskInfo.HardDiskInfo hddInfo = AtapiDevice.GetHddInfo(0);
            SerialNumber = hddInfo.SerialNumber;
            // The serial is brought to exactly eight characters: the last eight are kept, or zeros
            // are appended to a shorter one.
            if (SerialNumber.Length >= 8)
            {
                SerialNumber = SerialNumber.Substring(SerialNumber.Length - 8, 8);

            }
            else
            {
                for (int i = SerialNumber.Length; i < 8; i++)
                {
                    SerialNumber = SerialNumber + "0";
                }
            }
            for (int i = 0; i < 8; i++)
            {
                // Each character's numeric code is appended as decimal digits, e.g. '0' adds "48"
                // and 'A' adds "65".
                machineCode = machineCode + Convert.ToInt32(Convert.ToChar(SerialNumber.Substring(i, 1))).ToString();
            }

            Int64 longSerialNumber = Convert.ToInt64(machineCode);
            longSerialNumber = ((longSerialNumber - 4318384598342108) * 7) / 5 - 458275176498302;
            string tmpSerialNumber = longSerialNumber.ToString("0000000000000000");
            for (int i = 0; i < 4; i++)
            {
                // The two digits starting at every fourth position become one character, moved
                // into printable ranges. For example, "35" becomes 83 ('S') and "60" becomes 52
                // ('4'). The next two digits are kept as they are, so the result is four
                // three-character groups.
                int k = Convert.ToInt32(tmpSerialNumber.Substring(4 * i, 2));
                if (k < 48) k = k + 48;
                if (k > 57 && k < 65) k = k - 8;
                if (k > 90) k = k - 10;
                s = s + Convert.ToChar(k).ToString() + tmpSerialNumber.Substring(4 * i + 2, 2);
            }
            G_Register_ToCheck = "H" + s.Substring(0, 3) + "-W" + s.Substring(3, 3) + "-Y" + s.Substring(6, 3) + "-B" + s.Substring(9, 3);
            // Stored before the comparison, so the field is set whichever form opens.
            BeltScale.Model.Model_Class.G_RegisterInfo = G_Register_ToCheck;//将注册码保存进来
            if (G_RegisterInfo != G_Register_ToCheck)
            {
                Application.Run(new FrmHardDiskInfo());
            }
            else
            {
                Application.Run(new FrmMain());
            }
        }
    }
}
