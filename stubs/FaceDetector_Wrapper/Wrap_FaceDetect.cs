// Stand-in for the face-detector assembly around the camera's face-detection engine, a device that
// can't be had here. It holds only the members that MainWindow calls, drives no camera and posts no
// detection events, so the settings screen opens with an empty preview.
using System;

namespace FaceDetector_Wrapper
{
    /// <summary>
    /// Plain stand-in for the camera engine's wrapper.
    /// </summary>
    public class Wrap_FaceDetect
    {
        /// <summary>
        /// Would attach the detector to the preview window.
        /// </summary>
        /// <param name="hWnd">the preview window</param>
        public void InitFaceDetector(IntPtr hWnd)
        {
        }

        /// <summary>
        /// Would start the engine. Returns 0, no error code, so the settings screen opens.
        /// </summary>
        /// <param name="hWnd">the preview window</param>
        /// <returns>0</returns>
        public long InitFaceDetectEngine(IntPtr hWnd)
        {
            return 0;
        }

        /// <summary>
        /// Would end the engine's use of the preview window.
        /// </summary>
        public void EndSettingUI()
        {
        }
    }
}
