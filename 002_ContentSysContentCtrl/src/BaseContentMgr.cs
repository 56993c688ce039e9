/*
 * Holds a prefix string, a resolution scale vector and an XNA ContentManager, the same three
 * values Ctrl passes to most of the content objects it constructs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;



namespace ContentSys.ContentCtrl
{
    public class BaseContentMgr
    {
        public String Prefix1; 
        public Vector2 ResScale_V2; 
        public ContentManager cttMgr ;
        public BaseContentMgr(String _Prefix1, Vector2 _ResScale_V2, ContentManager _cttMgr) 
        {
            this.Prefix1 = _Prefix1;
            this.ResScale_V2 = _ResScale_V2;
            this.cttMgr = _cttMgr;
        }

    }

}
