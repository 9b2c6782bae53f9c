/*
 * A Curve preset with four keys: 0.3 at position 0, rising to 1.0 by 0.05, easing to 0.8 at 0.5
 * and reaching 0 at 1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PolychromeLib {
    public class CurveAlpha_1 : Curve {
        public CurveAlpha_1() {
            this.Keys.Add(new CurveKey(0.0f, 0.3f));
            this.Keys.Add(new CurveKey(0.05f, 1.0f));
            this.Keys.Add(new CurveKey(0.5f, 0.8f));
            this.Keys.Add(new CurveKey(1.0f, 0.0f));
        }
    }
}
