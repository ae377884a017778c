/*
 * Scrolls a RawImage's texture diagonally back and forth by moving its UV rectangle each frame,
 * with the rectangle sized WidthCount by HighCount.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UIUtil{
    public class RawImageMoveUV : MonoBehaviour {
        public float Speed = 1f;//移动速度
        public float WidthCount = 16;// 长多少份
        public float rate = 0.5625f;//高/宽
        private float HighCount = 1;//高多少份
        private float BigRate = 1;//放大
        /* Image大小为宽度1280，高度720，然后WidthCount为16份，
        * 那么根据WidthCount计算得出高度份数为：
        * HighCount = WidthCount * (720/1280) = WidthCount * 0.5625
        */
        //想要在X轴做移动则调整WidthCount，计算得出的HighCount来同比调整图集的倍率
        private RawImage rawImage;

        private void Awake()
        {
            rawImage = transform.GetComponent<RawImage>();
            // The height count is fixed here: 16 * 0.5625 gives 9. Later changes to WidthCount
            // don't update it.
            HighCount = WidthCount * rate;
        }

        private void Update()
        {
            // PingPong rises from 0 to WidthCount, then falls back. With Speed 1 at time 4, move
            // is 4, giving the rect (-4, 4, 16, 9).
            float move = Mathf.PingPong(Time.time, WidthCount) * Speed; //距离
            rawImage.uvRect = new Rect(-move, move, WidthCount * BigRate, HighCount * BigRate);
        }
    }
}
