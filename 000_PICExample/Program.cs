// Example of the picture-control library (AxInterop.PIC_20108017): a form with the control
// AxUserControl1 that takes a picture and saves it to the file named by the first argument.
// It needs the PIC_20108017 ActiveX control registered on Windows; without COM (Mono) the
// control cannot be created.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using AxPIC_20108017;

namespace PICExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : "Picture.bmp";
            Form form = new Form();
            AxUserControl1 picture = new AxUserControl1();
            ((ISupportInitialize)picture).BeginInit();
            picture.Dock = DockStyle.Fill;
            form.Controls.Add(picture);
            ((ISupportInitialize)picture).EndInit();
            form.Shown += delegate
            {
                picture.takepicture(ref file);
                picture.SavePic(ref file);
            };
            Application.Run(form);
        }
    }
}
