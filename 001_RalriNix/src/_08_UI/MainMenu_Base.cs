/*
 * Tracks a single-finger drag for menus. Update reads the touch panel, stores the lone touch
 * position, then Update_PlayerPos adds each frame-to-frame drag step to touchPosThisFrm. Init sets
 * that running position to the screen center. Draw is an empty hook for subclasses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System.Collections.Generic;
using PathSys;
using AldeRen;

namespace RalriNix._08_UI
{
    public class MainMenu_Base:IDrawTitle
    {
        public Vector2 screen_Center = new Vector2(Res.ScrW / 2, Res.ScrH / 2);
        public TouchCollection touchCollection;
        public Vector2 touchOnePos;
        internal List<Vector2> listTouchPoints = new List<Vector2>();
        internal Vector2 touchPosThisFrm = new Vector2();
        public virtual void Init()
        {
            // touchOnePos keeps the last position seen while exactly one finger was down.
            touchOnePos = new Vector2(9999, 9999);
            touchPosThisFrm = screen_Center;
        }
        public virtual void Draw() { }
        public virtual void Update()
        {
            touchCollection = TouchPanel.GetState();
            if (touchCollection.Count == 1) touchOnePos = touchCollection[0].Position;
            Update_PlayerPos();
        }
        void Update_PlayerPos()
        {
            touchCollection = TouchPanel.GetState();
            // Any count other than one clears the history, so lifting the finger or adding a
            // second one ends the drag; for example, points (100,50) then (110,45) move
            // touchPosThisFrm by (10,-5).
            if (touchCollection.Count == 1) listTouchPoints.Add(touchCollection[0].Position); else listTouchPoints.Clear();
            if (listTouchPoints.Count >= 2) touchPosThisFrm+=
                    (listTouchPoints[listTouchPoints.Count - 1] - 
                    listTouchPoints[listTouchPoints.Count - 2]);
        }
    }
}
