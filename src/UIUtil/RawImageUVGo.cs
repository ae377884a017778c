/*
 * Scrolls a RawImage's texture sideways at a constant speed by advancing the uvRect x offset each
 * frame, unless IsStop is set.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UIUtil{
    public class RawImageUVGo : MonoBehaviour {
        public bool IsStop;
        public float Speed = 0.5f;
        private RawImage rawImage;
        private float xU;
        private void Awake()
        {
            rawImage = transform.GetComponent<RawImage>();
        }

        private void Update()
        {
            if (IsStop)
            {
                return;
            }
            Rect tmpUV = rawImage.uvRect;
            xU += Time.deltaTime * Speed;
            // Keeps the offset within one texture width, so an accumulated 2.3 becomes 0.3. xU
            // keeps its value while stopped, so resuming continues from the same offset.
            tmpUV.x = xU % 1;
            rawImage.uvRect = tmpUV;
        }
    }
}
