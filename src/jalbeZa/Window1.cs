/*
 * Wires up a window whose load handler gives three custom controls their skin images from the
 * skins folder under the current directory, and binds one rotary control to the default audio
 * output's master volume. That control is set from the device volume as a 0–100 number at load,
 * and each of its value changes writes back to the device. The cooldown button's Click handler
 * either takes a new maximum counter from the text box or shows a completion message, depending on
 * the button's isClickEvent flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Net.NetworkInformation;
using CoreAudioApi;
namespace jalbeZa
{
    /// <summary>
    /// Window1.xaml 的交互逻辑
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Stays null when no default render endpoint is found, and then the volume knob is never
        /// bound to the device.
        /// </summary>
        private MMDevice defaultDevice;

        public Window1()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //initialize the cool down button
            this.cdButton.ImageBack = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\skins\\a1.png"));
            this.cdButton.ImageFront = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\skins\\a2.png"));
            this.cdButton.Click += new EventHandler(cdButton_Click);
            //volume control
            try
            {
                // If any image fails to load, a message is shown and loading continues; the images
                // assigned before the failure stay in place.
                this.rotateButtonT.ImageUp = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\skins\\volume1.jpg"));
                this.rotateButtonT.ImageDown = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\skins\\volume2.jpg"));
                this.rotateButtonN.ImageUp = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\skins\\btn1.png"));
                this.rotateButtonN.ImageDown = new BitmapImage(new Uri(Environment.CurrentDirectory + "\\skins\\btn2.png"));
            }
            catch
            {
                MessageBox.Show("旋转按钮图片加载出错！");
            }
            this.rotateButtonT.Value = 50;
            this.rotateButtonT.TextSize = 20;
            this.rotateButtonT.TextColor = new SolidColorBrush(System.Windows.Media.Colors.Blue);
            this.rotateButtonN.TextSize = 20;
            this.rotateButtonN.TextColor = new SolidColorBrush(System.Windows.Media.Colors.Blue);
            //音量初始化
            MMDeviceEnumerator devEnum = new MMDeviceEnumerator();
            try
            {
                // The lookup can throw when no output device exists; the exception is swallowed so
                // defaultDevice remains null.
                defaultDevice = devEnum.GetDefaultAudioEndpoint(EDataFlow.eRender, ERole.eMultimedia);
            }
            catch { }
            if (defaultDevice != null)
            {
                // The scalar volume runs from 0 to 1, so 0.37 shows as 37 on the knob.
                this.rotateButtonN.Value = (int)(defaultDevice.AudioEndpointVolume.MasterVolumeLevelScalar * 100);
                this.rotateButtonN.valueChange += delegate(object btnSender, EventArgs btnEvent)
                {
                    // Converts back by float division, so 50 becomes 0.5f rather than an integer
                    // 0.
                    defaultDevice.AudioEndpointVolume.MasterVolumeLevelScalar = rotateButtonN.Value / 100f;
                };
            }
        }

        private void cdButton_Click(object sender, EventArgs e)
        {
            if (this.cdButton.isClickEvent)
            {
                // Text that does not parse, such as an empty box, leaves MaxCounter unchanged.
                if (double.TryParse(this.textBox1.Text, out double counter))
                    this.cdButton.MaxCounter = counter;
            }
            else
                MessageBox.Show("冷却完成");
        }
    }
}
