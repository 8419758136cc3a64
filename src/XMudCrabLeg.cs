/*
 * Builds one boss leg as a three-part chain. This sprite is the upper leg, the shin hangs on its
 * reference point, and the foot hangs on the shin's. The size index picks the atlas frames and
 * shrinks every offset, collision box and reference point by 0.9 per step, and the left/right flag
 * mirrors them. Rotation is set either through SetTargetLegRot, which Update eases toward, or
 * through SetLegRot, which applies at once. The shin counter-rotates by 1.6 times the leg angle,
 * and GetToePos transforms the chain and returns the foot's toe point.
 */
using UnityEngine;

public class XMudCrabLeg : JSprite
{
    //-Control-

    private int m_sizeIndex;

    //-Sprites-

    private JSprite m_spriteShin;
    private JSprite m_spriteFoot;


    private int m_refPointShin = -1;
    private int m_refPointFoot = -1;
    private int m_refPointToe = -1;

    //--

    private float m_targetLegRot = 0.0f;

    //--

    private bool m_bLeft = true;


    public XMudCrabLeg( XBossMudCrab boss, JSceneManager sceneManager, bool bLeft, int sizeIndex )
        : base( sceneManager )
    {
        m_bLeft = bLeft;
        m_sizeIndex = sizeIndex;
    }

    public override void Create( )
    {
        base.Create();

        //--

        float scale = 1.0f;

        // Scale is 1, 0.9 or 0.81 for size index 0, 1 or 2. Any other value keeps the scale at 1
        // and sets no atlas frame.
        if (m_sizeIndex == 1)
        {
            scale *= 0.9f;
        }
        else if (m_sizeIndex == 2)
        {
            scale *= 0.9f * 0.9f;
        }

        //--

        SetSize(112f, 144f);
        SetUVSize(112, 144);

        // The shin and foot draw from the same sprite manager names as this leg.
        m_spriteShin = new JSprite(m_sceneManagerRef);
        m_spriteShin.Create(m_spriteManagerName, m_spriteManagerHitName);
        m_spriteShin.SetSize(64f, 96f);
        m_spriteShin.SetUVSize(64, 96);

        m_spriteFoot = new JSprite(m_sceneManagerRef);
        m_spriteFoot.Create(m_spriteManagerName, m_spriteManagerHitName);
        m_spriteFoot.SetSize(32f, 64f);
        m_spriteFoot.SetUVSize(32, 64);


        if (m_bLeft == true)
        {
            if (m_sizeIndex == 0)
            {
                SetUVPos(1328, 1904);
                m_spriteShin.SetUVPos(944, 1232);
                m_spriteFoot.SetUVPos(1232, 1504);
            }
            else if (m_sizeIndex == 1)
            {
                SetUVPos(1328, 1760);
                m_spriteShin.SetUVPos(1072, 1232);
                m_spriteFoot.SetUVPos(1232, 1440);
            }
            else if (m_sizeIndex == 2)
            {
                SetUVPos(1328, 1616);
                m_spriteShin.SetUVPos(1200, 1232);
                m_spriteFoot.SetUVPos(1232, 1376);
            }


            // The right branch mirrors these values: x values and box angles flip sign.
            SetPosOffset(-36f * scale, 50f * scale);
            AddCollideBox(new Vector2(-6f * scale, 0f), new Vector2(24f * scale, 134f * scale), 37f);
            m_spriteShin.SetPosOffset(-24f * scale, -41f * scale);
            m_spriteShin.AddCollideBox(new Vector2(2f * scale, 0f), new Vector2(14f * scale, 76f * scale), -22f);
            m_spriteFoot.SetPosOffset(4f * scale, -24f * scale);
            m_spriteFoot.AddCollideBox(new Vector2(3f * scale, 0f), new Vector2(10f * scale, 46f * scale), 10f);

            // The reference points chain the parts: the shin joint sits on the leg, the foot joint
            // on the shin and the toe on the foot.
            m_refPointShin = AddRefPoint(new Vector2(-47f * scale, 61f * scale));
            m_refPointFoot = m_spriteShin.AddRefPoint(new Vector2(-17f * scale, -38f * scale));
            m_refPointToe = m_spriteFoot.AddRefPoint(new Vector2(10f * scale, -25f * scale));
        }
        else
        {
            if (m_sizeIndex == 0)
            {
                SetUVPos(1440, 1904);
                m_spriteShin.SetUVPos(1008, 1232);
                m_spriteFoot.SetUVPos(1264, 1504);
            }
            else if (m_sizeIndex == 1)
            {
                SetUVPos(1440, 1760);
                m_spriteShin.SetUVPos(1136, 1232);
                m_spriteFoot.SetUVPos(1264, 1440);
            }
            else if (m_sizeIndex == 2)
            {
                SetUVPos(1440, 1616);
                m_spriteShin.SetUVPos(1264, 1232);
                m_spriteFoot.SetUVPos(1264, 1376);
            }


            SetPosOffset(36f * scale, 50f * scale);
            AddCollideBox(new Vector2(6f * scale, 0f), new Vector2(24f * scale, 134f * scale), -37f);
            m_spriteShin.SetPosOffset(24f * scale, -41f * scale);
            m_spriteShin.AddCollideBox(new Vector2(-2f * scale, 0f), new Vector2(14f * scale, 76f * scale), 22f);
            m_spriteFoot.SetPosOffset(-4f * scale, -24f * scale);
            m_spriteFoot.AddCollideBox(new Vector2(-3f * scale, 0f), new Vector2(10f * scale, 46f * scale), -10f);

            m_refPointShin = AddRefPoint(new Vector2(47f * scale, 61f * scale));
            m_refPointFoot = m_spriteShin.AddRefPoint(new Vector2(17f * scale, -38f * scale));
            m_refPointToe = m_spriteFoot.AddRefPoint(new Vector2(-10f * scale, -25f * scale));
        }
    }

    public override void Destroy( )
    {
        m_spriteShin.Destroy();
        m_spriteShin = null;

        m_spriteFoot.Destroy();
        m_spriteFoot = null;

        base.Destroy();
    }

    public override void Update( float deltaTime )
    {
        m_spriteShin.Update( deltaTime );
        m_spriteFoot.Update( deltaTime );

        //--

        float legRot = JTools.TranslateSmoothRot( Rot, m_targetLegRot, 12.0f, 0.01f, deltaTime );

        base.SetRotation( legRot );
        m_spriteShin.SetRotation( -legRot * 1.6f );


        //--

        base.Update( deltaTime );
    }

    public override void Transform( )
    {
        base.Transform();

        // A parent must be transformed before its reference point is read, so the order must be
        // leg, then shin, then foot.
        m_spriteShin.SetPos( GetRefPoint( m_refPointShin ) );
        m_spriteShin.Transform();

        m_spriteFoot.SetPos( m_spriteShin.GetRefPoint( m_refPointFoot ) );
        m_spriteFoot.Transform();

    }

    public override void Show( bool bShow )
    {
        base.Show( bShow );

        m_spriteShin.Show( bShow );
        m_spriteFoot.Show( bShow );
    }

    public override void SetAlpha( float alpha )
    {
        base.SetAlpha( alpha );

        m_spriteShin.SetAlpha( alpha );
        m_spriteFoot.SetAlpha( alpha );
    }

    public override void SetDrawLayer( int drawLayer )
    {
        // The foot gets the lowest layer, the shin the next, and the upper leg drawLayer+2.
        base.SetDrawLayer( drawLayer + 2 );
        m_spriteShin.SetDrawLayer( drawLayer + 1 );
        m_spriteFoot.SetDrawLayer( drawLayer );
    }

    #region Triggered Events

    public override bool CheckCollision( JScreenObj screenObj )
    {
        // Returns true if any of the three parts overlaps.
        if (
            base.CheckCollision( screenObj ) ||
            m_spriteShin.CheckCollision( screenObj ) ||
            m_spriteFoot.CheckCollision( screenObj )
        )
        {
            return true;
        }

        return false;
    }

    public override void StartHitEffect( float effectDuration )
    {
        base.StartHitEffect( effectDuration );

        m_spriteShin.StartHitEffect( effectDuration );
        m_spriteFoot.StartHitEffect( effectDuration );
    }

    #endregion Triggered Events

    public void SetLegRot( float angle )
    {
        // Snaps the leg and shin to the target at once instead of waiting for Update's easing.
        SetTargetLegRot( angle );

        SetRotation( m_targetLegRot );

        m_spriteShin.SetRotation( -m_targetLegRot * 1.6f );
    }

    public void SetTargetLegRot( float angle )
    {
        // Smaller legs sit 5 degrees further per size step, and then right legs are mirrored. For
        // example, 20 at size 2 becomes 10, or -10 on the right.
        angle -= m_sizeIndex * 5.0f;

        if( m_bLeft == false )
            angle *= -1;

        m_targetLegRot = angle;
    }

    public Vector2 GetToePos( )
    {
        // Transforms the whole chain first, so the toe reflects the current rotation and position
        // even when called between frames.
        Transform();

        Vector2 toePos = m_spriteFoot.GetRefPoint( m_refPointToe );

        return toePos;
    }
}
