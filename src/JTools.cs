/// <summary>
/// Static toolkit of game math built around a shared random generator and a persistent GameObject,
/// both created by Initialize, which must run before the random helpers or GetTransform are used.
/// Numeric helpers come in int, long, float and double forms: Min, Max and Clamp, plus Normalize,
/// which wraps a value into the half-open range from min to max. Rotations are in degrees, counted
/// counterclockwise from north (+y), and ConvertDirToRot and ConvertRotToDir translate between that
/// and unit direction vectors. Every Interpolate variant clamps ratio to 0..1, reshapes it with an
/// easing curve and passes it to the matching linear blend. The Translate variants step a current
/// value toward a target by a per-frame amount and snap onto the target instead of overshooting.
/// </summary>
public static class JTools
{
	public const float PI_DIV_4		= 0.7853982f;		// π/4	(45°)
	public const float PI_DIV_2		= 1.5707964f;		// π/2	(90°)
	public const float PI			= 3.1415927f;		// π	(180°)
	public const float PI_3_DIV_2	= 4.7123889f;		// 3π/2	(270°)
	public const float PI_2			= 6.2831855f;		// 2π	(360°)
	public const float INV_PI		= 0.31830987f;		// 1/π

	/// <summary>
	/// Because of the Conditional attribute, calls to Assert, and the evaluation of their argument,
	/// are removed from builds where UNITY_EDITOR is not defined. In the editor, a false condition
	/// throws a plain Exception with no message.
	/// </summary>
	[System.Diagnostics.Conditional( "UNITY_EDITOR" )]
	public static void Assert( bool bCondition )
	{ if ( !bCondition ) throw new System.Exception(); }

	/// <summary>
	/// Writes nothing unless JGlobal.ENABLE_LOG is true, and every message gets the same bracketed
	/// prefix.
	/// </summary>
	public static void Log( string text )
	{ if ( JGlobal.ENABLE_LOG ) UnityEngine.Debug.Log( "[ZALNONIX] " + text ); }

	/// <summary>
	/// UnitRand, RandomF, RandomI, RandomB and GetTransform use the two fields set here and would
	/// hit null if called first. The parameterless System.Random constructor seeds from the clock.
	/// Calling this again creates another GameObject and replaces both references.
	/// </summary>
	public static void Initialize()
	{
		m_random = new System.Random();
		m_gameObj = new UnityEngine.GameObject( "JTools.GameObject" );
		// Keeps the helper object alive across scene loads, so GetTransform stays valid for the
		// whole run.
		UnityEngine.Object.DontDestroyOnLoad( m_gameObj );
	}

	public static UnityEngine.Transform GetTransform()
	{ return m_gameObj.transform; }

	//------------------------------------------------------------
	//	正規化乱数
	//	(0.0f 〜 1.0f)
	//------------------------------------------------------------
	public static float UnitRand()
	{ return (float)m_random.NextDouble(); }

	//------------------------------------------------------------
	//	乱数
	//	(floatタイプ)
	//------------------------------------------------------------
	public static float RandomF( float min, float max )
	{ return UnitRand() * (max - min) + min; }

	//------------------------------------------------------------
	//	乱数
	//	(intタイプ)
	//------------------------------------------------------------
	public static int RandomI( int min, int max )
	{ return m_random.Next( min, max ); }

	//------------------------------------------------------------
	//	乱数
	//	(boolタイプ)
	//------------------------------------------------------------
	public static bool RandomB()
	{ return m_random.Next( 2 ) == 1; }

	//------------------------------------------------------------
	//	色々な演算処理
	//------------------------------------------------------------
	public static int MinI( int amount0, int amount1 )
	{ return amount0 < amount1 ? amount0 : amount1; }

	public static int MaxI( int amount0, int amount1 )
	{ return amount0 > amount1 ? amount0 : amount1; }

	//------------------------------------------------------------
	//	値をクランプする
	//------------------------------------------------------------
	public static int ClampI( int amount, int min, int max )
	{ return amount < min ? min : amount > max ? max : amount; }

	/// <summary>
	/// Wraps amount into the half-open range [min, max), so max itself maps to min, and values
	/// already inside are returned untouched. Example with min 0 and max 360: 725 gives div 2, so
	/// 725 - 720 = 5. For -30, div is -1, so the result is -30 + 360 = 330.
	/// </summary>
	public static int NormalizeI( int amount, int min, int max )
	{
		int size = max - min;
		int normalized = amount - min;
		if ( normalized >= size )
		{
			int div = normalized / size;
			normalized -= div * size;
			return normalized + min;
		}
		else if ( normalized < 0 )
		{
			// Integer division truncates toward zero, so one extra period is subtracted to make
			// the quotient round down. For an exact multiple such as -360, this overshoots: div is
			// -2, normalized becomes 360, and the next line maps that back to min.
			int div = normalized / size - 1;
			normalized -= div * size;
			if ( normalized == size ) return min;
			return normalized + min;
		}
		return amount;
	}

	public static long MinI64( long amount0, long amount1 )
	{ return amount0 < amount1 ? amount0 : amount1; }

	public static long MaxI64( long amount0, long amount1 )
	{ return amount0 > amount1 ? amount0 : amount1; }

	public static long ClampI64( long amount, long min, long max )
	{ return amount < min ? min : amount > max ? max : amount; }

	/// <summary>
	/// Same wrapping as NormalizeI in 64-bit arithmetic, for values or spans that do not fit an
	/// int.
	/// </summary>
	public static long NormalizeI64( long amount, long min, long max )
	{
		long size = max - min;
		long normalized = amount - min;
		if ( normalized >= size )
		{
			long div = normalized / size;
			normalized -= div * size;
			return normalized + min;
		}
		else if ( normalized < 0 )
		{
			long div = normalized / size - 1;
			normalized -= div * size;
			if ( normalized == size ) return min;
			return normalized + min;
		}
		return amount;
	}

	public static float MinF( float amount0, float amount1 )
	{ return amount0 < amount1 ? amount0 : amount1; }

	public static float MaxF( float amount0, float amount1 )
	{ return amount0 > amount1 ? amount0 : amount1; }

	public static float ClampF( float amount, float min, float max )
	{ return amount < min ? min : amount > max ? max : amount; }

	/// <summary>
	/// Float version of NormalizeI: the quotient is truncated through an int cast, so the same
	/// round-down adjustment and equals-size check apply. Example with min -180 and max 180: 190
	/// gives normalized 370 and div 1, which leaves 10, and 10 + -180 returns -170.
	/// </summary>
	public static float NormalizeF( float amount, float min, float max )
	{
		float size = max - min;
		float normalized = amount - min;
		if ( normalized >= size )
		{
			int div = (int)(normalized / size);
			normalized -= div * size;
			return normalized + min;
		}
		else if ( normalized < 0.0f )
		{
			int div = (int)(normalized / size - 1.0f);
			normalized -= div * size;
			// Catches exact negative multiples. For example, a normalized value of -720 with size
			// 360 gives div -3 and becomes 360, which would otherwise land on max.
			if ( normalized == size ) return min;
			return normalized + min;
		}
		return amount;
	}

	public static double MinD( double amount0, double amount1 )
	{ return amount0 < amount1 ? amount0 : amount1; }

	public static double MaxD( double amount0, double amount1 )
	{ return amount0 > amount1 ? amount0 : amount1; }

	public static double ClampD( double amount, double min, double max )
	{ return amount < min ? min : amount > max ? max : amount; }

	/// <summary>
	/// Double version, where the quotient goes through a long cast so large spans keep the same
	/// round-down behaviour.
	/// </summary>
	public static double NormalizeD( double amount, double min, double max )
	{
		double size = max - min;
		double normalized = amount - min;
		if ( normalized >= size )
		{
			long div = (long)(normalized / size);
			normalized -= div * size;
			return normalized + min;
		}
		else if ( normalized < 0.0 )
		{
			long div = (long)(normalized / size - 1.0);
			normalized -= div * size;
			if ( normalized == size ) return min;
			return normalized + min;
		}
		return amount;
	}

	//------------------------------------------------------------
	//	Zが上
	//	向き(vector2)から回転(float)に変換する
	//	回転は反時計周りで北が０
	//	(done)
	//------------------------------------------------------------
	public static float ConvertDirToRot( UnityEngine.Vector2 dir )
	{
		// Atan2 of (-x, y) makes north (0,1) read 0 and west (-1,0) read +90, so angles grow
		// counterclockwise and span -180 to 180 degrees. The vector need not be normalized.
		float rot = UnityEngine.Mathf.Atan2( -dir.x, dir.y );
		// Radians to degrees, since the constant equals 180/π.
		return rot * 57.29577951308232f/*360.0f / PI_2*/;
	}

	//------------------------------------------------------------
	//	Zが上
	//	回転(float)から向き(vector2)に変換する
	//	回転は反時計周りで北が０
	//	(done)
	//------------------------------------------------------------
	public static UnityEngine.Vector2 ConvertRotToDir( float rot )
	{
		// Inverse of ConvertDirToRot: 90 degrees gives (-1, 0) and -90 gives (1, 0). Any angle,
		// including ones outside -180..180, yields a unit vector.
		float rad = rot * 0.0174532925199433f/*PI_2 / 360.0f*/;
		return new UnityEngine.Vector2(
			-UnityEngine.Mathf.Sin( rad ),
			 UnityEngine.Mathf.Cos( rad ) );
	}

	//------------------------------------------------------------
	//	方向を回転に変換し、scaleを適応し、方向に戻す
	//------------------------------------------------------------
	public static UnityEngine.Vector2 ScaleDirRot( UnityEngine.Vector2 sourceDir, float scale )
	{
		// Scales the angle from north, not the vector length. East (1,0) is -90 degrees, so scale
		// 0.5 returns the direction at -45 degrees, about (0.71, 0.71), and scale 0 always returns
		// north.
		float sourceRot = ConvertDirToRot( sourceDir );
		return ConvertRotToDir( sourceRot * scale );
	}

	//------------------------------------------------------------
	//	方向を回転に変換し、rotの範囲外はカットする
	//------------------------------------------------------------
	public static UnityEngine.Vector2 CropDirRot( UnityEngine.Vector2 sourceDir, float minRot, float maxRot )
	{
		float sourceRot = ConvertDirToRot( sourceDir );
		// The limits are compared against the -180..180 angles that ConvertDirToRot produces.
		// Example: limits -45..45 turn east (-90) into -45, about (0.71, 0.71). Directions already
		// within the limits come back at unit length.
		float clampedRot = ClampF( sourceRot, minRot, maxRot );
		return ConvertRotToDir( clampedRot );
	}

	//------------------------------------------------------------
	//	ベクトルの向きに対し垂直になるベクトルを取得する
	//------------------------------------------------------------
	public static UnityEngine.Vector2 Perpendicular( UnityEngine.Vector2 dir, bool bRightSide )
	{
		// Rotates by 90 degrees and keeps the length: with bRightSide, north (0,1) becomes east
		// (1,0), and otherwise it becomes west (-1,0).
		return bRightSide
			 ?	new UnityEngine.Vector2( dir.y, -dir.x )
			 :	new UnityEngine.Vector2( -dir.y, dir.x );
	}

	//------------------------------------------------------------
	//	外積
	//------------------------------------------------------------
	public static float Cross( UnityEngine.Vector2 v0, UnityEngine.Vector2 v1 )
	{ return v0.x * v1.y - v0.y * v1.x; }

	//------------------------------------------------------------
	//	乗数する(xのy乗する)
	//------------------------------------------------------------
	public static float Power( float amount, int power )
	{
		// Repeated multiplication: power 3 with amount 0.5 gives 0.125.
		float result = 1.0f;
		for ( int i = 0; i != power; i += (power > 0 ? 1 : -1) )
		result *= amount;
		return power < 0 ? 1.0f / result : result;
	}

	//------------------------------------------------------------
	//	色に変換する
	//------------------------------------------------------------
	public static UnityEngine.Color ConvertToColor( int R, int G, int B )
	{ return ConvertToColor( R / 255.0f, G / 255.0f, B / 255.0f ); }
	/// <summary>
	/// Channels are clamped to 0..1 and alpha is always 1. The int overload divides by 255 first,
	/// so 300 becomes full intensity and negative values become 0.
	/// </summary>
	public static UnityEngine.Color ConvertToColor( float R, float G, float B )
	{
		R = ClampF( R, 0.0f, 1.0f );
		G = ClampF( G, 0.0f, 1.0f );
		B = ClampF( B, 0.0f, 1.0f );
		return new UnityEngine.Color( R, G, B, 1.0f );
	}

	//------------------------------------------------------------
	//	現在値(source)から、目標値(target)を線形的に補間する
	//	(float)
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static float InterpolateLinear( float source, float target, float ratio )
	{
		// Clamping keeps the result between source and target. For example, ratio 0.25 from 10 to
		// 20 gives 12.5.
		ratio = ClampF( ratio, 0.0f, 1.0f );
		return (target - source) * ratio + source;
	}

	//------------------------------------------------------------
	//	現在値(source)から、目標値(target)を正弦的に補間する
	//	(float)
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static float InterpolateSin( float source, float target, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		// The sine curve starts fast and slows near the target, so ratio 0.5 becomes sin(45°) ≈
		// 0.707 before the linear blend.
		ratio = UnityEngine.Mathf.Sin( ratio * PI_DIV_2 );
		return InterpolateLinear( source, target, ratio );
	}

	//------------------------------------------------------------
	//	現在値(source)から、目標値(target)を反正弦的に補間する
	//	(float)
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static float InterpolateSinInv( float source, float target, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		// Mirror of the sine curve, equal to 1 - cos(ratio·π/2). It starts slow and speeds up, so
		// 0.5 becomes about 0.293.
		ratio = 1.0f - UnityEngine.Mathf.Sin( (1.0f - ratio) * PI_DIV_2 );
		return InterpolateLinear( source, target, ratio );
	}

	//------------------------------------------------------------
	//	現在値(source)から、目標値(target)を ease-in/out的に補間する
	//	(float)
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static float InterpolateEaseInOut( float source, float target, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		// Half a cosine wave remapped to 0..1, slow at both ends: 0.25 becomes about 0.146, and
		// 0.5 stays 0.5.
		ratio = UnityEngine.Mathf.Cos( ratio * PI ) * -0.5f + 0.5f;
		return InterpolateLinear( source, target, ratio );
	}

	//------------------------------------------------------------
	//	現在値(source)から、目標値(target)を乗数的に補間する
	//	(float)
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static float InterpolatePower( float source, float target, int power, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		// Raising ratio to power gives an ease-in; power 2 turns 0.5 into 0.25.
		ratio = Power( ratio, power );
		return InterpolateLinear( source, target, ratio );
	}

	//------------------------------------------------------------
	//	現在値(source)から、目標値(target)を反乗数的に補間する
	//	(float)
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static float InterpolatePowerInv( float source, float target, int power, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		// Flipping ratio before and after the power gives an ease-out; power 2 turns 0.5 into
		// 0.75.
		ratio = 1.0f - Power( 1.0f - ratio, power );
		return InterpolateLinear( source, target, ratio );
	}

	//------------------------------------------------------------
	//	現在値(current)を、目標値(target)に線形的に近づける
	//	補間状態に関係なく、一定値で近づける
	//	(float)
	//	(done)
	//------------------------------------------------------------
	public static float TranslateLinear( float current, float target, float speed, float deltaTime )
	{
		float delta = UnityEngine.Mathf.Abs( current - target );
		float progress = speed * deltaTime;
		// Snaps to target when one step would reach or pass it, so the value never overshoots.
		// Example: current 0, target 10, speed 4 and deltaTime 0.5 move the value to 2.
		if ( delta <= progress ) return target;
		return (current < target)
			 ? current + progress
			 : current - progress;
	}

	//------------------------------------------------------------
	//	現在値(current)を、目標値(target)にサイン的に近づける
	//	現在値が近いほどゆっくりになる
	//	(float)
	//	(done)
	//------------------------------------------------------------
	public static float TranslateSmooth( float current, float target, float speed, float minDelta, float deltaTime )
	{
		float delta = System.Math.Abs( current - target );
		// The step is proportional to the remaining distance, so motion slows as the value closes
		// in. With current 0, target 10, speed 2 and deltaTime 0.1, the first step is 10 * 2 * 0.1
		// = 2.
		float progress = delta * speed * deltaTime;
		// The minDelta-per-second floor keeps the step from shrinking toward zero, so the target
		// is reached in finite time and then snapped onto.
		if ( progress < minDelta * deltaTime ) progress = minDelta * deltaTime;
		if ( delta <= progress ) return target;
		return (current < target)
			 ? current + progress
			 : current - progress;
	}

	/// <summary>
	/// The double overloads still take ratio as float, so the blend weight has float precision
	/// while source and target keep double precision.
	/// </summary>
	public static double InterpolateLinearD( double source, double target, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		return (target - source) * ratio + source;
	}

	public static double InterpolateSinD( double source, double target, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		ratio = UnityEngine.Mathf.Sin( ratio * PI_DIV_2 );
		return InterpolateLinearD( source, target, ratio );
	}

	public static double InterpolateSinInvD( double source, double target, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		ratio = 1.0f - UnityEngine.Mathf.Sin( (1.0f - ratio) * PI_DIV_2 );
		return InterpolateLinearD( source, target, ratio );
	}

	public static double InterpolatePowerD( double source, double target, int power, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		ratio = Power( ratio, power );
		return InterpolateLinearD( source, target, ratio );
	}

	public static double InterpolatePowerInvD( double source, double target, int power, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		ratio = 1.0f - Power( 1.0f - ratio, power );
		return InterpolateLinearD( source, target, ratio );
	}

	/// <summary>
	/// Same snap-to-target stepping as TranslateLinear, carried out in double precision.
	/// </summary>
	public static double TranslateLinearD( double current, double target, double speed, float deltaTime )
	{
		double delta = System.Math.Abs( current - target );
		double progress = speed * deltaTime;
		if ( delta <= progress ) return target;
		return (current < target)
			 ? current + progress
			 : current - progress;
	}

	public static double TranslateSmoothD(
		double current,
		double target,
		double speed,
		double minDelta,
		double deltaTime )
	{
		double delta = System.Math.Abs( current - target );
		double progress = delta * speed * deltaTime;
		if ( progress < minDelta * deltaTime ) progress = minDelta * deltaTime;
		if ( delta <= progress ) return target;
		return (current < target)
			?	current + progress
			:	current - progress;
	}

	//------------------------------------------------------------
	//	現在地(sourcePos)から、目標地(targetPos)を線形的に補間する
	//	(vector2)	※vector3でも使用可
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static UnityEngine.Vector2 InterpolateLinearV2( UnityEngine.Vector2 sourcePos, UnityEngine.Vector2 targetPos, float ratio )
	{
		// Blends x and y separately. A Vector3 passes through Unity's implicit conversion, so z is
		// dropped and comes back as 0.
		ratio = ClampF( ratio, 0.0f, 1.0f );
		float x = (targetPos.x - sourcePos.x) * ratio + sourcePos.x;
		float y = (targetPos.y - sourcePos.y) * ratio + sourcePos.y;
		return new UnityEngine.Vector2( x, y );
	}

	//------------------------------------------------------------
	//	現在地(sourcePos)から、目標地(targetPos)を正弦的に補間する
	//	(vector2)	※vector3でも使用可
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static UnityEngine.Vector2 InterpolateSinV2( UnityEngine.Vector2 sourcePos, UnityEngine.Vector2 targetPos, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		// Same sine ease-out as InterpolateSin, with the shaped ratio applied to both axes.
		ratio = UnityEngine.Mathf.Sin( ratio * PI_DIV_2 );
		return InterpolateLinearV2( sourcePos, targetPos, ratio );
	}

	//------------------------------------------------------------
	//	現在地(sourcePos)から、目標地(targetPos)を反正弦的に補間する
	//	(vector2)	※vector3でも使用可
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static UnityEngine.Vector2 InterpolateSinInvV2( UnityEngine.Vector2 sourcePos, UnityEngine.Vector2 targetPos, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		ratio = 1.0f - UnityEngine.Mathf.Sin( (1.0f - ratio) * PI_DIV_2 );
		return InterpolateLinearV2( sourcePos, targetPos, ratio );
	}

	//------------------------------------------------------------
	//	現在地(sourcePos)から、目標地(targetPos)を ease-in/out的に補間する
	//	(vector2)	※vector3でも使用可
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static UnityEngine.Vector2 InterpolateEaseInOutV2( UnityEngine.Vector2 sourcePos, UnityEngine.Vector2 targetPos, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		// Same cosine ease-in/out as InterpolateEaseInOut, shared by both axes.
		ratio = UnityEngine.Mathf.Cos( ratio * PI ) * -0.5f + 0.5f;
		return InterpolateLinearV2( sourcePos, targetPos, ratio );
	}

	//------------------------------------------------------------
	//	現在地(sourcePos)から、目標地(targetPos)を乗数的に補間する
	//	(vector2)	※vector3でも使用可
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static UnityEngine.Vector2 InterpolatePowerV2( UnityEngine.Vector2 sourcePos, UnityEngine.Vector2 targetPos, int power, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		ratio = Power( ratio, power );
		return InterpolateLinearV2( sourcePos, targetPos, ratio );
	}

	//------------------------------------------------------------
	//	現在地(sourcePos)から、目標地(targetPos)を反乗数的に補間する
	//	(vector2)	※vector3でも使用可
	//	ratio で 1.0f を指定するとtargetに近づく
	//	(done)
	//------------------------------------------------------------
	public static UnityEngine.Vector2 InterpolatePowerInvV2( UnityEngine.Vector2 sourcePos, UnityEngine.Vector2 targetPos, int power, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		ratio = 1.0f - Power( 1.0f - ratio, power );
		return InterpolateLinearV2( sourcePos, targetPos, ratio );
	}

	//------------------------------------------------------------
	//	現在地(currentPos)を、目標地(targetPos)に線形的に近づける
	//	補間状態に関係なく、一定値で近づける
	//	(vector2)	※vector3でも使用可
	//	(done)
	//------------------------------------------------------------
	public static UnityEngine.Vector2 TranslateLinearV2( UnityEngine.Vector2 currentPos, UnityEngine.Vector2 targetPos, float speed, float deltaTime )
	{
		UnityEngine.Vector2 deltaPos = targetPos - currentPos;
		// Squared lengths are compared, so the snap test needs no square root. The snap also means
		// normalized is never taken of a zero-length delta.
		float deltaLength_SQR = deltaPos.sqrMagnitude;
		float progress = speed * deltaTime;
		float progress_SQR = progress * progress;
		if ( deltaLength_SQR <= progress_SQR ) return targetPos;
		// Moves a fixed distance along the straight line, so diagonal movement is as fast as
		// axis-aligned movement.
		return currentPos + deltaPos.normalized * progress;
	}

	//------------------------------------------------------------
	//	現在地(currentPos)を、目標地(targetPos)にサイン的に近づける
	//	現在地が近いほどゆっくりになる
	//	(vector2)	※vector3でも使用可
	//	(done)
	//------------------------------------------------------------
	public static UnityEngine.Vector2 TranslateSmoothV2( UnityEngine.Vector2 currentPos, UnityEngine.Vector2 targetPos, float speed, float minDelta, float deltaTime )
	{
		// Each axis is smoothed on its own with its own minDelta floor, so the path can bend and
		// one axis may arrive before the other.
		float x = TranslateSmooth( currentPos.x, targetPos.x, speed, minDelta, deltaTime );
		float y = TranslateSmooth( currentPos.y, targetPos.y, speed, minDelta, deltaTime );
		return new UnityEngine.Vector2( x, y );
	}

	public static float TranslateLinearRot( float rotCurrent, float rotTarget, float speed, float deltaTime )
	{
		float d = UnityEngine.Mathf.Abs( rotCurrent - rotTarget );
		if ( d > 180.0f )
		{
			// Shifts current by whole turns so the gap is at most 180 degrees and the step takes
			// the short way round. Example: current 350 and target 10 give d 340 and div
			// (340+180)/360 = 1, so current becomes -10 and steps up toward 10 through 0.
			int div = (int)((d + 180.0f) / 360.0f);
			if ( rotTarget > rotCurrent )
				rotCurrent += 360.0f * div;
			else
				rotCurrent -= 360.0f * div;
		}
		// The result is not wrapped back into any range, so it can come out negative, such as -5.
		// NormalizeF can bring it back.
		return TranslateLinear( rotCurrent, rotTarget, speed, deltaTime );
	}

	public static float TranslateSmoothRot( float rotCurrent, float rotTarget, float speed, float minDelta, float deltaTime )
	{
		float d = UnityEngine.Mathf.Abs( rotCurrent - rotTarget );
		if ( d > 180.0f )
		{
			int div = (int)((d + 180.0f) / 360.0f);
			if ( rotTarget > rotCurrent )
				rotCurrent += 360.0f * div;
			else
				rotCurrent -= 360.0f * div;
		}
		// Same whole-turn unwrapping as TranslateLinearRot, followed by the distance-proportional
		// step of TranslateSmooth.
		return TranslateSmooth( rotCurrent, rotTarget, speed, minDelta, deltaTime );
	}

	//------------------------------------------------------------
	//	色を線形補間する
	//	ratio で 1.0f を指定するとtargetに近づく
	//------------------------------------------------------------
	public static UnityEngine.Color InterpolateColor( UnityEngine.Color sourceColor, UnityEngine.Color targetColor, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		float r = (targetColor.r - sourceColor.r) * ratio + sourceColor.r;
		float g = (targetColor.g - sourceColor.g) * ratio + sourceColor.g;
		float b = (targetColor.b - sourceColor.b) * ratio + sourceColor.b;
		// The three-argument Color constructor sets alpha to 1, so alpha is not interpolated and
		// the result is always opaque.
		return new UnityEngine.Color( r, g, b );
	}

	//------------------------------------------------------------
	//	現在値(source)から、目標値(target)を正弦線形的に補間する
	//	(float)
	//	ratio で 1.0f を指定するとtargetに近づく
	//	補完途中に peak の値でベクトルをずらす
	//	(done)
	//------------------------------------------------------------
	public static float InterpolateSinArc( float source, float target, float peak, float ratio )
	{
		ratio = ClampF( ratio, 0.0f, 1.0f );
		// The sine bump is 0 at both ends and equals peak at ratio 0.5, and it is added on top of
		// the straight blend. From 0 to 10 with peak 3, ratio 0.5 gives 5 + 3 = 8.
		float peakRatio = UnityEngine.Mathf.Sin( ratio * PI ) * peak;
		float inter = (target - source) * ratio + source;
		return inter + peakRatio;
	}

	//------------------------------------------------------------
	//	二点間の距離から円同士の衝突判定
	//------------------------------------------------------------
	public static bool CheckCollisionCircle( UnityEngine.Vector2 pos0, float radius0, UnityEngine.Vector2 pos1, float radius1 )
	{
		float radius = radius0 + radius1;
		UnityEngine.Vector2 deltaPos = pos0 - pos1;
		// Comparing squared distance avoids a square root, and the strict comparison means circles
		// that only touch do not count as colliding.
		return deltaPos.sqrMagnitude < radius * radius;
	}

	//------------
	//	内部変数
	//------------
	private static System.Random			m_random	= null;
	/// <summary>
	/// Both fields stay null until Initialize runs.
	/// </summary>
	private static UnityEngine.GameObject	m_gameObj	= null;
}
