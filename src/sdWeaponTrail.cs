/*
 * Draws a ribbon behind a moving blade. Each LateUpdate, Itterate samples the blade's base and up
 * direction and pushes a new section when the blade has moved far enough. UpdateTrail then
 * advances the clock currentlife, drops old sections, smooths the base and tip rails with cubic
 * B-splines, and rebuilds the mesh as a quad strip with fading colour and UV. StartTrail sets
 * parameters and a delay, FadeOut schedules the end, and ClearTrail stops drawing until StartTrail
 * runs again.
 */
using System;
using UnityEngine;

/// <summary>
/// One sample of the blade: base point, unit up direction, and the trail clock when it was taken.
/// length holds the combined base and tip travel from the previous sample (0 for the first).
/// </summary>
internal class TronTrailSection
{
    public Vector3 point;

    public Vector3 upDir;

    public float time;

    public float length = 0f;

    public TronTrailSection()
    {
        length = 0f;
    }

    public TronTrailSection(Vector3 p, float t)
    {
        point = p;
        time = t;
        length = 0f;
    }
}

[UnityEngine.RequireComponent(typeof(UnityEngine.MeshFilter))]
[UnityEngine.AddComponentMenu("PocketRPG/Weapon Trail")]
public class sdWeaponTrail : UnityEngine.MonoBehaviour
{
    // 剑的长度
    public float height = 3.0f;

    // 拖尾的长度
    public float time = 2.0f;

    // 最小距离
    public float minDistance = 0.02f;

    // 两个拖尾段之间的切换
    public float timeTransitionSpeed = 1.0f;

    // 生命总长度
    public float life = 2.0f;

    // 拖尾起始颜色
    public UnityEngine.Color startColor = UnityEngine.Color.white;

    // 拖尾结束颜色
    public UnityEngine.Color endColor = new UnityEngine.Color(1.0f, 1.0f, 1.0f, 0.0f);

    // 拖尾两段之间的最大距离
    public float maxDistance = 0.1f;

    // 单个的生命值，剩余生命
    private System.Single currentlife = 2f;

    /// <summary>
    /// The newest sample is at index 0 and the oldest at the end, because Itterate inserts at the
    /// front and UpdateTrail trims from the back.
    /// </summary>
    private System.Collections.Generic.List<TronTrailSection> sections =
            new System.Collections.Generic.List<TronTrailSection>();

    public bool alwaysUp = false;

    private UnityEngine.Vector3 position;

    private System.Single now;

    private TronTrailSection currentSection;

    private UnityEngine.Matrix4x4 localSpaceTransform;

    private UnityEngine.Mesh mesh;

    private UnityEngine.Vector3[] vertices;

    private UnityEngine.Vector3[] vertices2;

    private UnityEngine.Color[] colors;

    private UnityEngine.Vector2[] uv;

    private UnityEngine.MeshRenderer meshRenderer;

    private UnityEngine.Material trailMaterial;

    /*
    ** t局部时间 ，k阶数degree
    ** 起始点时间 T[j],终止时间点 T[j+1] ,参与影响的控制点 p[j-degree+1],...,p[j]
    **
    */
    private void deBoor(ref UnityEngine.Vector3[] p, ref System.Single[] T, System.Int32 k, System.Single t, System.Int32 j,
            ref UnityEngine.Vector3 V)
    {
        // Evaluates the order-k spline at t in knot span j from the control points p[j-k+1..j],
        // blending them over k-1 rounds. The buffer of 10 limits k to 10. The inner loop runs
        // downward so that d[l-1] still holds the previous round's value.
        System.Int32 i, l, lo, r;
        UnityEngine.Vector3[] d = new UnityEngine.Vector3[10];

        lo = j - k + 1;
        for (i = 0; i < k; i++)
        {
            d[i] = p[lo + i];
        }

        for (r = 1; r < k; r++)
        {
            for (i = j; i >= lo + r; i--)
            {
                System.Single alpha = (t - T[i]) / (T[i + k - r] - T[i]);
                l = i - lo;
                d[l] = alpha * d[l] + (1.0f - alpha) * d[l - 1];
            }
        }

        V = d[k - 1];
    }

    private void bspLine(ref UnityEngine.Vector3[] p, ref System.Single[] T, System.Int32 n, System.Int32 k,
            System.Int32 count, ref UnityEngine.Vector3[] poses)
    {
        System.Int32 i, j;
        System.Single dt, t;
        UnityEngine.Vector3 V = UnityEngine.Vector3.zero;

        // Samples count+1 points at even steps over T[k-1]..T[n+1]. j moves forward to the span
        // that holds t, never past n. The 0.001 tolerance keeps rounding in the summed t from
        // entering the next span early.
        dt = (T[n + 1] - T[k - 1]) / count;
        t = T[k - 1];
        j = k - 1;
        deBoor(ref p, ref T, k, t, j, ref V);
        poses[0] = V;
        for (i = 1; i <= count; i++)
        {
            t += dt;
            while ((t > T[j + 1] + 0.001f) && j < n)
                j++;
            deBoor(ref p, ref T, k, t, j, ref V);
            poses[i] = V;
        }
    }
    
    private void Awake()
    {
        UnityEngine.MeshFilter filter = GetComponent(typeof (UnityEngine.MeshFilter)) as UnityEngine.MeshFilter;
        mesh = filter.mesh;
        meshRenderer = GetComponent(typeof (UnityEngine.MeshRenderer)) as UnityEngine.MeshRenderer;
        trailMaterial = meshRenderer.material;
    }

    
    public void StartTrail(float lifetime, float tailtime, float weaponLength, float fDelayTime)
    {
        life = lifetime;
        time = tailtime;
        height = weaponLength;
        // A negative length becomes 3. A negative life becomes 999999, so the trail effectively
        // never ends. A non-positive time becomes 0.01, so the time guards do not block the trail.
        // With fDelayTime 0.5, currentlife starts at -0.5, and nothing is sampled or drawn for 0.5
        // seconds.
        if (weaponLength < 0)
        {
            height = 3;
        }
        currentlife = -fDelayTime;
        if (life < 0.0f)
        {
            life = 999999.0f;
        }
        if (time <= 0.0f)
        {
            time = 0.01f;
        }
    }
    
    public void FadeOut(float fadeTime)
    {
        // The end is set relative to the clock: currentlife 1.2 and fadeTime 0.3 give life 1.5.
        // When currentlife reaches 1.5, UpdateTrail calls ClearTrail.
        life = currentlife + fadeTime;
    }
    
    public void SetTrailColor(UnityEngine.Color color)
    {
        trailMaterial.SetColor("_TintColor", color);
    }

    
    public void Itterate(float itterateTime)
    {
        position = transform.position;
        now = itterateTime;
        if (currentlife < 0.0f)
        {
            return;
        }
        if (time < 0.0001f)
        {
            return;
        }

        UnityEngine.Vector3 upDir = UnityEngine.Vector3.up;
        if (!alwaysUp)
        {
            upDir = UnityEngine.Vector3.Normalize(transform.TransformDirection(UnityEngine.Vector3.up));
        }

        System.Single distance = 0f;

        if (sections.Count > 0)
        {
            // distance between points
            UnityEngine.Vector3 traiTraveled = position - sections[0].point;
            // bladeTraveled is the tip's displacement. Adding base and tip travel lets a blade
            // rotating in place still count as moving. Example: up turning from (0,1,0) to (1,0,0)
            // with height 3 gives tip travel of about 4.24.
            UnityEngine.Vector3 bladeTraveled = (upDir - sections[0].upDir) * height + traiTraveled;

            distance = UnityEngine.Vector3.Distance(traiTraveled, UnityEngine.Vector3.zero) +
                       UnityEngine.Vector3.Distance(bladeTraveled, UnityEngine.Vector3.zero);
        }

        if (sections.Count == 0 || distance > minDistance)
        {
            // add new Actual point
            TronTrailSection section = new TronTrailSection();
            section.point = position;
            section.upDir = upDir;
            section.time = now;
            if (sections.Count > 0)
            {
                section.length = distance;
            }

            sections.Insert(0, section);
        }
    }

    
    public void UpdateTrail(System.Single deltaTime)
    {
        if (time < 0.0001f)
        {
            return;
        }
        // The clock advances while it is behind life. Once it reaches life, the trail is cleared,
        // and because ClearTrail zeroes time, later calls stop at the guard above.
        if (life > currentlife)
        {
            currentlife += deltaTime;
            if (currentlife < 0.0f)
            {
                return;
            }
        }
        else
        {
            ClearTrail();
            return;
        }

        mesh.Clear();

        // Each section's time is the currentlife at which it was sampled, so sections are removed
        // once they are more than time seconds old.
        while (sections.Count > 0 && currentlife > sections[sections.Count - 1].time + time)
        {
            sections.RemoveAt(sections.Count - 1);
        }

        if (sections.Count < 2)
        {
                return;
        }

		// A cubic spline needs at least four control points, so the rails are padded to four by
		// repeating the oldest sample.
		int n = Mathf.Max(sections.Count, 4);
        vertices = new UnityEngine.Vector3[n];
        vertices2 = new UnityEngine.Vector3[n];
        currentSection = sections[0];


        localSpaceTransform = transform.worldToLocalMatrix;
		

        for (System.Int32 idx = 0; idx < sections.Count; idx++)
        {
            currentSection = sections[idx];

            UnityEngine.Vector3 upDir;
            upDir = currentSection.upDir;

            vertices[idx] = currentSection.point;
            vertices2[idx] = currentSection.point + upDir * height;
        }

        for (int idx = sections.Count; idx < 4; idx++)
        {
            vertices[idx] = vertices[sections.Count -1];
            vertices2[idx] = vertices2[sections.Count -1];
        }
        
        // 计算轨迹总长度
        System.Single totaldist = 0.0f;
        for (int idx = 0; idx < sections.Count - 1; idx++)
        {
            totaldist += sections[idx].length;
        }
        
        // 按轨迹总长度拆分，至少 n-1 份，最多 256 份
        System.Int32 graduality = (System.Int32)(totaldist / maxDistance);
        if (graduality < n - 1)
        {
            graduality = n - 1;
        }
        if (graduality > 256)
        {
            graduality = 256;
        }

        
        int k = 4;
        
        float knotStep = 1.0f;

        System.Single t = 0.0f;
        System.Single[] T = new System.Single[n + k];
		
        // Builds a clamped uniform knot vector. T[3..n] counts 0, 1, 2, and so on, and the three
        // knots at each end repeat the end values so the curve runs from the newest sample to the
        // oldest. With n = 4 the vector is 0,0,0,0,1,1,1,1.
        for (int idx = (k - 1); idx < (n + k - 3); idx++)
        {
            T[idx] = t;
            t += knotStep;
        }

        for (int idx = 0; idx < (k - 1); idx++)
        {
            T[idx] = T[3];
        }
        for (int idx = (n + k - 3); idx < (n + k); idx++)
        {
            T[idx] = T[n];
        }

        
        UnityEngine.Vector3[] poses = new UnityEngine.Vector3[graduality+1];
        bspLine(ref vertices, ref T, (n - 1), k, graduality, ref poses);

        UnityEngine.Vector3[] poses2 = new UnityEngine.Vector3[graduality+1];
		
        bspLine(ref vertices2, ref T, (n - 1), k, graduality, ref poses2);

        vertices = new UnityEngine.Vector3[graduality * 2 + 2];
        colors = new UnityEngine.Color[graduality * 2 + 2];
        uv = new UnityEngine.Vector2[graduality * 2 + 2];

        System.Single uf = 0.0f;
        if (sections.Count > 0)
        {
            // uf is the share of its lifetime the oldest sample has used, clamped to 0..1. U and
            // colour run from 0 at the newest sample to uf at the oldest. Example: uf 0.5,
            // graduality 10 and idx 10 give f 0.5, a colour halfway to endColor.
            uf = UnityEngine.Mathf.Clamp01((currentlife - sections[sections.Count - 1].time) / time);
        }
        
        // 把轨迹加入到相应的范围
        for (int idx = 0; idx < graduality + 1; idx++)
        {
            // Even vertices lie on the base rail and odd ones on the tip rail. They are converted
            // to local space because the mesh is drawn with this object's transform.
            vertices[idx * 2] = localSpaceTransform.MultiplyPoint(poses[idx]);
            vertices[idx * 2 + 1] = localSpaceTransform.MultiplyPoint(poses2[idx]);
            System.Single f = (System.Single)idx / (System.Single)graduality * uf;
            uv[idx * 2] = new UnityEngine.Vector2(f, 0.0f);
            uv[idx * 2 + 1] = new UnityEngine.Vector2(f, 1.0f);

            UnityEngine.Color lerpColor = UnityEngine.Color.Lerp(startColor, endColor, f);
            colors[idx * 2] = lerpColor;
            colors[idx * 2 + 1] = lerpColor;
        }

        // 轨迹的两个点连成面
        System.Int32[] tri = new System.Int32[graduality * 2 * 3];
        for (int idx = 0; idx < tri.Length / 6; idx++)
        {
            // Each segment is a quad of two triangles; for example, segment 0 gives (0,1,2) and
            // (2,1,3).
            tri[idx * 6] = idx * 2;
            tri[idx * 6 + 1] = idx * 2 + 1;
            tri[idx * 6 + 2] = idx * 2 + 2;

            tri[idx * 6 + 3] = idx * 2 + 2;
            tri[idx * 6 + 4] = idx * 2 + 1;
            tri[idx * 6 + 5] = idx * 2 + 3;
        }
        
        mesh.vertices = vertices;
        mesh.colors = colors;
        mesh.uv = uv;
        mesh.triangles = tri;
    }

    
    public void ClearTrail()
    {
        life = 0.0f;
        time = 0.0f;
        currentlife = 0f;
        if (mesh != null)
        {
            mesh.Clear();
            sections.Clear();
        }
    }

    private void LateUpdate()
    {
        // LateUpdate runs after this frame's Update and animation, so the sample sees the blade's
        // final pose. The sample is stamped with currentlife before UpdateTrail advances the
        // clock.
        Itterate(currentlife);

        // 用mesh添加UV，颜色，顶点坐标，更新轨迹面
        UpdateTrail(UnityEngine.Time.deltaTime);
    }
}
