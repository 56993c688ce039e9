using AldeRen.Ptp;
using Microsoft.Xna.Framework;

namespace AldeRen.Talk {
    /// <summary>
    /// Holds the shared slide points and the fade colour for a portrait; a subclass picks the left
    /// or right pair of points.
    /// </summary>
    public class MIconBase {
        #region 变量
        /// <summary> 目标图标 </summary>
        public EIconType iconType;
        /// <summary> 移动 </summary>
        public PtpOneTime ptp;
        /// <summary> 呈现速度 </summary>
        public float fTime;
        /// <summary> 左边开始点 </summary>
        public Vector2 bg妹L;
        /// <summary> 左边结束点 </summary>
        public Vector2 ed妹L;
        /// <summary> 左边开始点 </summary>
        public Vector2 bg姐L;
        /// <summary> 左边结束点 </summary>
        public Vector2 ed姐L;
        /// <summary> 右边开始点 </summary>
        public Vector2 bg妹R;
        /// <summary> 右边结束点 </summary>
        public Vector2 ed妹R;
        /// <summary> 右边开始点 </summary>
        public Vector2 bg姐R;
        /// <summary> 右边结束点 </summary>
        public Vector2 ed姐R;
        /// <summary> 目标图标 </summary>
        public EIconType IconType { get { return iconType; } }
        #endregion

        /// <summary> 整体色彩 </summary>
        public Color c1 = new Color(0, 0, 0, 0);
        /// <summary> 缩放 </summary>
        public float scale妹 = 0.7f, scale姐 = 0.598f;

        public MIconBase() {
            // Start and end points are in a base layout and scaled by Res.V2; each portrait slides
            // 30 units, from x 230 to 260 on the left and from 564 to 534 on the right.
            bg妹L = new Vector2(230, 397) * Res.V2;
            ed妹L = new Vector2(260, 397) * Res.V2;
            // The 姐 points sit 3 units lower than the 妹 points (y 400 against 397).
            bg姐L = new Vector2(230, 400) * Res.V2;
            ed姐L = new Vector2(260, 400) * Res.V2;
            bg妹R = new Vector2(564, 397) * Res.V2;
            ed妹R = new Vector2(534, 397) * Res.V2;
            bg姐R = new Vector2(564, 400) * Res.V2;
            ed姐R = new Vector2(534, 400) * Res.V2;
        }

        /// <summary> 控制初始化 </summary>
        public void BaseInit() {
            // Puts the slide back to its start and the colour back to fully transparent black, so
            // the fade-in and slide replay from the beginning.
            ptp.Init();
            fTime = 0;
            c1.R = 0;
            c1.G = 0;
            c1.B = 0;
            c1.A = 0;
        }
    }

    /// <summary> 立绘管理 </summary>
    public class MIcon_LD : MIconBase {

        public MIcon_LD(EIconType _iconType) {
            iconType = _iconType;
            // Any type other than 妹 or 姐 falls back to the 妹 points.
            switch (iconType) {
                case EIconType.妹:
                    ptp = new PtpOneTime(bg妹L, ed妹L);
                    break;
                case EIconType.姐:
                    ptp = new PtpOneTime(bg姐L, ed姐L);
                    break;
                default:
                    ptp = new PtpOneTime(bg妹L, ed妹L);
                    break;
            }
        }

        /// <summary> 初始化 </summary>
        public void Init() { BaseInit(); }

        #region update
        /// <summary> 更新 </summary>
        public void Update() {
            // The slide and the fade run side by side and may finish on different frames.
            if (!ptp.IsOver) ptp.Update_Q(Spd.E1050);
            // Steps of 15 reach 255 exactly after 17 frames (17 × 15 = 255), so the byte never
            // wraps; a step that does not divide 255 would overflow back to a low value before the
            // check sees it.
            if (c1.R < Color.White.R) {
                c1.R += 15;
                c1.G += 15;
                c1.B += 15;
                c1.A += 15;
            }
            else c1 = Color.White;
        }
        #endregion
    }
}
