// Stand-in for the CoreAudioApi wrapper of Windows' Core Audio: each call is handed on to NAudio.
namespace CoreAudioApi
{
    public enum EDataFlow
    {
        eRender,
        eCapture,
        eAll
    }

    public enum ERole
    {
        eConsole,
        eMultimedia,
        eCommunications
    }

    public class MMDeviceEnumerator
    {
        private NAudio.CoreAudioApi.MMDeviceEnumerator enumerator = new NAudio.CoreAudioApi.MMDeviceEnumerator();

        public MMDevice GetDefaultAudioEndpoint(EDataFlow dataFlow, ERole role)
        {
            return new MMDevice(this.enumerator.GetDefaultAudioEndpoint((NAudio.CoreAudioApi.DataFlow)dataFlow, (NAudio.CoreAudioApi.Role)role));
        }
    }

    public class MMDevice
    {
        private NAudio.CoreAudioApi.MMDevice device;

        public MMDevice(NAudio.CoreAudioApi.MMDevice device)
        {
            this.device = device;
        }

        public NAudio.CoreAudioApi.AudioEndpointVolume AudioEndpointVolume
        {
            get { return this.device.AudioEndpointVolume; }
        }
    }
}
