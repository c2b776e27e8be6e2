// STAND-IN for DShowNET, the DirectShow capture-graph wrapper that 144_VideoPanel uses to show a capture
// card's input (AJA and other capture modes) and that 104's and 128's IPDirectorConfig ask for the capture devices,
// which this machine lacks (no DirectShow). Only the members that 144, 104 and 128 call. The device lists are empty, since there is no DirectShow device here; a Capture built on a
// filter previews nothing and its snapshot is a black frame of the capture size.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DShowNET
{
    /// <summary>A DirectShow filter (device) known by its name and moniker.</summary>
    public class Filter
    {
        public string Name { get; private set; }
        public string MonikerString { get; private set; }

        public Filter(string _MonikerString, string _Name)
        {
            MonikerString = _MonikerString;
            Name = _Name;
        }
    }

    /// <summary>The filters of one device category.</summary>
    public class FilterCollection : List<Filter>
    {
    }

    /// <summary>The capture devices of the system, by category.</summary>
    public class Filters
    {
        public FilterCollection VideoInputDevices = new FilterCollection();
        public FilterCollection AudioInputDevices = new FilterCollection();
        public FilterCollection AudioRecordDevices = new FilterCollection();
    }

    /// <summary>A property page of a filter of the capture graph.</summary>
    public class PropertyPage
    {
        public string Name { get; private set; }

        public PropertyPage(string _Name)
        {
            Name = _Name;
        }

        public void Show(Control _Owner)
        {
        }
    }

    /// <summary>What the video device can deliver.</summary>
    public class VideoCapabilities
    {
        public Size InputSize;
    }

    /// <summary>A capture graph from a video device (and optional audio devices) previewed in a window.</summary>
    public class Capture : IDisposable
    {
        private Size m_FrameSize = new Size(720, 576);

        public Filter AudioInputDevice { get; private set; }
        public Filter AudioRecordDevice { get; private set; }
        public Control PreviewWindow { get; set; }
        public double FrameRate { get; set; }
        public List<PropertyPage> PropertyPages { get; private set; }
        public VideoCapabilities VideoCaps { get; private set; }

        public Size FrameSize
        {
            get { return m_FrameSize; }
            set { m_FrameSize = value; VideoCaps.InputSize = value; }
        }

        public Capture(Filter _VideoDevice, Filter _AudioInputDevice, Filter _AudioRecordDevice, Control _PreviewWindow)
        {
            AudioInputDevice = _AudioInputDevice;
            AudioRecordDevice = _AudioRecordDevice;
            PreviewWindow = _PreviewWindow;
            FrameRate = 25;
            PropertyPages = new List<PropertyPage>();
            VideoCaps = new VideoCapabilities { InputSize = m_FrameSize };
        }

        public void StartPreview()
        {
        }

        public void StopPreview()
        {
        }

        public Image TakeImage()
        {
            Bitmap image = new Bitmap(m_FrameSize.Width, m_FrameSize.Height);
            using (Graphics g = Graphics.FromImage(image))
                g.Clear(Color.Black);
            return image;
        }

        public void Dispose()
        {
            PreviewWindow = null;
        }
    }
}
