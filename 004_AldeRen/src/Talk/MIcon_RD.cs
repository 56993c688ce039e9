/*
 * Controls a right-side portrait that slides along a PtpOneTime path and fades in, one step per
 * Update call.
 */
using AldeRen.Ptp;
using Microsoft.Xna.Framework;

namespace AldeRen.Talk {
    /// <summary> 立绘管理 </summary>
    public class MIcon_RD : MIconBase {
        /// <summary>
        /// Right-side points start 30 units to the right of their end (x 564 to 534 before scaling
        /// by Res.V2). Unknown icon types fall back to the 妹 points.
        /// </summary>
        public MIcon_RD(EIconType _iconType) {
            iconType = _iconType;
            switch (iconType) {
                case EIconType.妹:
                    ptp = new PtpOneTime(bg妹R, ed妹R);
                    break;
                case EIconType.姐:
                    ptp = new PtpOneTime(bg姐R, ed姐R);
                    break;
                default:
                    ptp = new PtpOneTime(bg妹R, ed妹R);
                    break;
            }
        }

        /// <summary> 初始化 </summary>
        public void Init() { BaseInit(); }

        #region update
        /// <summary> 更新 </summary>
        public void Update() {
            if (!ptp.IsOver) ptp.Update_Q(Spd.E1050);
            // After BaseInit sets every channel to 0, adding 15 per call reaches 255 exactly after
            // 17 calls. From then on the else branch holds White.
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
