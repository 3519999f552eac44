// Stand-in for the AForge.Video.DirectShow camera library, which no package registry here serves.
// It plays one camera: FilterInfoCollection lists it, and VideoCaptureDevice, once started, raises
// NewFrame about ten times a second with a frame that it draws itself (a plain picture with the
// time), disposing each frame after the handlers, as the real library does.
using System;
using System.Collections;
using System.Drawing;
using System.Threading;

namespace AForge.Video
{
    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame) { Frame = frame; }
        public Bitmap Frame { get; }
    }

    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);
}

namespace AForge.Video.DirectShow
{
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11D0-BD3B-00A0C911CE86");
    }

    public class FilterInfo
    {
        public FilterInfo(string name, string monikerString) { Name = name; MonikerString = monikerString; }
        public string Name { get; }
        public string MonikerString { get; }
    }

    public class FilterInfoCollection : CollectionBase
    {
        public FilterInfoCollection(Guid category)
        {
            if (category == FilterCategory.VideoInputDevice) InnerList.Add(new FilterInfo("Câmera de teste", "@device:camera:0"));
        }

        public FilterInfo this[int index] => (FilterInfo)InnerList[index];
    }

    public class VideoCaptureDevice
    {
        private Thread thread;
        private volatile bool parar;

        public VideoCaptureDevice(string deviceMoniker) { }

        public event AForge.Video.NewFrameEventHandler NewFrame;

        public void Start()
        {
            parar = false;
            thread = new Thread(Gerar) { IsBackground = true };
            thread.Start();
        }

        public void SignalToStop() => parar = true;

        public void WaitForStop()
        {
            SignalToStop();
            thread?.Join();
        }

        private void Gerar()
        {
            for (int n = 0; !parar; n++)
            {
                using (var quadro = new Bitmap(640, 480))
                {
                    using (var g = Graphics.FromImage(quadro))
                    using (var fonte = new Font(FontFamily.GenericSansSerif, 36))
                    {
                        g.Clear(Color.FromArgb(40, 90 + n % 60, 160));
                        g.DrawString(DateTime.Now.ToString("HH:mm:ss.f"), fonte, Brushes.White, 150, 200);
                    }
                    NewFrame?.Invoke(this, new AForge.Video.NewFrameEventArgs(quadro));
                }
                Thread.Sleep(100);
            }
        }
    }
}
