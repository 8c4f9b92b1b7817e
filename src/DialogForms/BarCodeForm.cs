/*
 * Declares a handler delegate nested in the partial BarCodeForm, plus event arguments carrying one
 * string set at construction.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO.Ports;
using Microsoft.Win32;
using ZXing;
using System.Diagnostics.Contracts;

namespace VelnoTix.DialogForms {
   public partial class BarCodeForm : Form {
        public delegate void BarCodeHandler(object sender, BarCodeEventArgs e);
   }
    public class BarCodeEventArgs : EventArgs {
        /// <summary>
        /// Public and writable, so any handler can change it after construction.
        /// </summary>
        public string StrName;
        public BarCodeEventArgs(string strName) {
            StrName = strName;
        }
    }
}
