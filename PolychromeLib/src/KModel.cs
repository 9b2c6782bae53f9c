/*
 * Scene item holding a Model with position, rotation, scale, optional diffuse and emissive color
 * overrides, and an alpha fade. Fade or FadeOut set the fade state, and each Update then advances
 * it through UpdateFade until the duration, counted in milliseconds of game time, is reached. A
 * fade-out also hides the item when it ends.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PolychromeLib
{
/// <summary>
/// Represents a model file found in the Xbox360's primary storage. 
/// </summary>
// ------------------------------------------------------------------------------

public class KModel : SceneItem
{
    /// <summary>
    /// Assigned from outside this class.
    /// </summary>
    public Model model = null;
    public Vector3 position = Vector3.Zero;
    public Vector3 rotation = Vector3.Zero;
    /// <summary>
    /// Scale starts at one on every axis so an unscaled model keeps its size.
    /// </summary>
    public Vector3 scale = new Vector3( 1f, 1f, 1f );
    
    public bool customAlpha = false;
    public float alpha;
    protected bool fadeInProgress;
    protected float fadeStartingValue;
    protected float fadeChangeAmount;
    protected float fadeDuration;
    protected float fadeTimeElapsed;
    protected bool invisAfterFade = false;
    
    public bool customDiffuseColor = false;
    public bool customEmissiveColor = false;
    public Vector3 diffuseColor;
    public Vector3 emissiveColor;
    
    public bool glowDiffuse = false;
    public ShaderType shader = ShaderType.basic;

    // --------------------------------------------------------------------------
    public KModel( SceneGraph thisSceneGraph, int thisLayer )
        : base( thisSceneGraph, thisLayer )
    {
    }

    // --------------------------------------------------------------------------
    public override void Update( GameTime thisGametime )
    {
        base.Update( thisGametime );
        if ( fadeInProgress ) UpdateFade( thisGametime );
    }
    
    // --------------------------------------------------------------------------
    public void Fade( float value1, float value2, float duration )
    {
        fadeInProgress = true;
        invisAfterFade = false;
        // Alpha jumps to value1 at once; for example, Fade(0, 1, 500) gives alpha 0.5 after 250 ms
        // of updates.
        alpha = value1;
        fadeStartingValue = value1;
        fadeChangeAmount = value2 - value1;
        fadeDuration = duration;
        fadeTimeElapsed = 0;
    }

    // --------------------------------------------------------------------------
    public void FadeOut( float duration )
    {
        fadeInProgress = true;
        invisAfterFade = true;
        // Fades from the current alpha down to zero, leaving alpha where it is at the start rather
        // than setting it.
        fadeStartingValue = alpha;
        fadeChangeAmount = -alpha;
        fadeDuration = duration;
        fadeTimeElapsed = 0;
    }

    // --------------------------------------------------------------------------
    public void UpdateFade( GameTime gametime )
    {
        // Adds the Milliseconds component of the frame's elapsed time.
        fadeTimeElapsed += (float)gametime.ElapsedGameTime.Milliseconds;
        alpha = fadeStartingValue + ( fadeChangeAmount * ( fadeTimeElapsed / fadeDuration ) );
        
        // Setting alpha to the exact end value removes the last frame's overshoot; with a zero
        // duration the ratio is not finite, but this branch runs in the same call and overwrites
        // it.
        if ( fadeTimeElapsed >= fadeDuration )
        {
            alpha = fadeStartingValue + fadeChangeAmount;
            fadeInProgress = false;
            fadeTimeElapsed = 0;
            if ( invisAfterFade ) visible = false;            
            invisAfterFade = false;
        }
    }
    
    // --------------------------------------------------------------------------
    public void SetColor( Vector3 thisColor )
    {
        customDiffuseColor = true;
        diffuseColor = thisColor;
    }
    
    // --------------------------------------------------------------------------
    public void SetColor( SoundCategory thisSoundCategory )
    {
        customDiffuseColor = true;
        // Only categories numbered below 17, beat through kickDrum, have rows in colorDiff; higher
        // values throw IndexOutOfRangeException. Column 0 is read.
        diffuseColor = SoundCategoryConstants.colorDiff[ (int)thisSoundCategory, 0 ];
    }

}
}
