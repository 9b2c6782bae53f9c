/*
 * Keeps a list of scene items. Update refreshes the bounds from the renderer when occlusion is on,
 * then updates each item in list order. Both Draw overloads hand every item that is both visible
 * and onScreen to the renderer, then call DrawScene; the second overload sets the camera matrices
 * first.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PolychromeLib
{
/// <summary>
/// Holds the scene items, updates them and draws the visible ones through the renderer.
/// </summary>
// ------------------------------------------------------------------------------
public class SceneGraph
{
    public Renderer renderer;
    public Rectangle bounds;
    public List<SceneItem> sceneItems = new List<SceneItem>();

    // --------------------------------------------------------------------------
    public SceneGraph( Renderer thisRenderer )
    {
        renderer = thisRenderer;
    }
    
    // --------------------------------------------------------------------------
    public void Update( GameTime gametime )
    {
        // Without occlusion, bounds keeps its previous value.
        if ( renderer.useOcclusion ) bounds = renderer.screenBoundsCurrent;
        // Count is re-read each pass, so items appended during an update are also updated this
        // frame.
        for( int i = 0; i < sceneItems.Count; i++ )
        {
            sceneItems[ i ].Update( gametime );
        }
    }
    
    // --------------------------------------------------------------------------
    public void Draw()
    {
        for ( int i = 0; i < sceneItems.Count; i++ )
            if( sceneItems[i].visible & sceneItems[i].onScreen )
                renderer.Draw( sceneItems[ i ] );
        
        renderer.DrawScene( this );
    }

    // --------------------------------------------------------------------------
    public void Draw( Matrix cameraProjectionMatrix, Matrix cameraViewMatrix )
    {
        for ( int i = 0; i < sceneItems.Count; i++ )
            if ( sceneItems[ i ].visible & sceneItems[ i ].onScreen )
                renderer.Draw( sceneItems[ i ] );

        // Set after items are queued but before DrawScene renders them.
        renderer.cameraProjectionMatrix = cameraProjectionMatrix;
        renderer.cameraViewMatrix = cameraViewMatrix;

        renderer.DrawScene( this );
    }

}
}
