/*
 * Moves a remote actor along a queue of timed position samples. Each frame Tick converts the
 * global time delta to seconds and calls Move, which reads the sample at the front of
 * m_moveSyncBuffer and does one of two things: it snaps the actor to the sample, or it steps the
 * actor toward it at a speed derived from the gap between that sample and the previous one. Move
 * reads the current position from m_Owner but writes it to _gameActor.transform. After Move runs,
 * Tick eases the facing from m_currentDir toward m_TargetDir, which SetDirection updates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// One sync sample: the target position and facing, a type byte compared against MoveSyncType
/// constants, and a timestamp whose differences Move multiplies by 0.0000001 to get seconds.
/// </summary>
public class MoveSyncInfo
{
    public Vector3 m_pos;
    public Vector3 m_faceDir;
    public byte m_Type;
    public UInt64 m_time;

    public MoveSyncInfo(Vector3 pos, Vector3 dir, byte type, UInt64 t)
    {
        m_pos = pos;
        m_faceDir = dir;
        m_Type = type;
        m_time = t;
    }
}

public class MoveSyncController 
{
    public GameObject m_Owner;
    public bool IgnoreOrginDirection = false;
    /// <summary>
    /// Facing currently shown; Tick turns it toward m_TargetDir a little each frame.
    /// </summary>
    private Vector3 m_currentDir = new Vector3(0, 0, 1);
    private Vector3 m_TargetDir = new Vector3(0, 0, 1);
    /// <summary>
    /// Last consumed sample, the baseline for speed; while null, Move falls back to a speed of 5.
    /// </summary>
    private MoveSyncInfo _prevMoveSyncInfo = null;
    public double _timedelay = 0;
    public double _velocity = 5;
    //动作系统相关
    public PlayAnimCB playidle;
    public PlayAnimCB playrun;

    /// <summary>
    /// Samples in arrival order; only index 0 is ever read, and it is removed once reached or
    /// snapped to.
    /// </summary>
    public List<MoveSyncInfo> m_moveSyncBuffer = new List<MoveSyncInfo>();
    //该变量记录是同步状态是否结束。
    int isEnd = 1;


    /// <summary>
    /// With Imm the shown facing jumps at once; otherwise only the target changes and Tick eases
    /// toward it.
    /// </summary>
    void SetDirection(sdGameActor _gameActor, Vector3 dir, bool Imm)
    {
        if (Imm)
        {
            m_currentDir = dir;
        }

        this.m_TargetDir = dir;

        _gameActor.TargetFaceDirection = dir;
        
    }
    void Start() {


    }

    public void Tick(sdGameActor _gameActor)
    {
        long deltaStamp = (sdGlobalDatabase.TimeDelta + 0);
        // Scales the global tick delta to seconds, the same scale Move uses for sample timestamps.
        double delta = (double)deltaStamp * 0.0000001;
        Move(_gameActor,delta);

        // The angle is taken before the y components are zeroed, so vertical tilt adds to the turn
        // rate.
        float angle = Vector3.Angle(m_currentDir, m_TargetDir);
        m_currentDir.y = 0;
        m_TargetDir.y = 0;
        m_currentDir.Normalize();
        m_TargetDir.Normalize();
        // Example: a 3 degree gap at 0.02 s per frame gives 3/7.2 ≈ 0.42 of the way per frame; a
        // 90 degree gap gives 12.5, clamped to 1, so the facing snaps.
        float speed = angle / (360 * Time.unscaledDeltaTime); //角色朝向差度角的绝对值比上当前帧和上一帧的时间差，然后保证角色增量值在1以内。
        if (speed > 1)
        {
            speed = 1;
        }
        Vector3 newDir = Vector3.Lerp(m_currentDir, m_TargetDir, speed);
        newDir.y = 0;
        newDir.Normalize();
        m_currentDir = newDir;

        _gameActor.spinToTargetDirection(m_currentDir, true);
        _gameActor.TargetFaceDirection = m_currentDir;
    }
    //该函数负责处理远程玩家的位移数据。
    public void Move(sdGameActor _gameActor, double timeDelta)
    {
        //速度不用精准的速度表这边处理。
        float sppedCur = 1;
        MoveSyncInfo _moveInfo = null;//当前位移对象
        Vector3 BirthPos = Vector3.zero;
        //保存云同步位置数据。
        Vector3 dist = Vector3.zero;

        //速度和平滑播放值
        float VelocityFactor = 1;

        //如果没有移动数据跳出。
        if (m_moveSyncBuffer.Count <= 0)
        {
            // Idle is played on every frame the buffer is empty.
            playidle();
            _velocity = 0;
            if (isEnd == 1)
            {
                return;
            }
            return;
        }

        // 如果缓存的元素超过1个则加速播放。
        VelocityFactor = (m_moveSyncBuffer.Count + 2) / 3.0F;
        //加速上限.
        if (VelocityFactor > 5)
        {
            VelocityFactor = 5;
        }
        else if (VelocityFactor < 1)
        {
            VelocityFactor = 1;
        }

        //设置跑动动作
        playrun();
        _moveInfo = m_moveSyncBuffer[0];
        //立即同步.
        if(_moveInfo.m_Type == MoveSyncType.SYNC_POS_IMM)
        {
            // IMM samples teleport the actor and consume the sample without any interpolation.
            _gameActor.transform.position = _moveInfo.m_pos;
            SetDirection(_gameActor, _moveInfo.m_faceDir, true);
            _prevMoveSyncInfo = _moveInfo;
            m_moveSyncBuffer.RemoveAt(0);
            return;
        }
        //位置平滑处理
        if (_moveInfo.m_Type == MoveSyncType.SYNC_POS_MOVING 
            || _moveInfo.m_Type == MoveSyncType.SYNC_POS_STOP
            || _moveInfo.m_Type == MoveSyncType.SYNC_POS_SPEED) //移动中，或者移动结束点
        {
            if (_moveInfo.m_Type == MoveSyncType.SYNC_POS_MOVING)
            {
                isEnd = 0;
            }
            if (_prevMoveSyncInfo == null)
            {
                _velocity = 5;
            }
            else
            {
                // Gaps between moving samples are capped at 0.1 s on the world map and 0.05 s
                // elsewhere, which raises the replay speed when samples arrive far apart.
                UInt64 stampDelta = (_moveInfo.m_time - _prevMoveSyncInfo.m_time);
                if (_moveInfo.m_Type == MoveSyncType.SYNC_POS_MOVING)
                {
                    //世界地图和远程玩家的延迟时间补偿不一样
                    if (sdGameLevel.instance.levelType == sdGameLevel.LevelType.WorldMap)
                    {
                        if (stampDelta > 1000000)
                            stampDelta = 1000000;
                    }
                    else
                    {
                        if (stampDelta > 500000)
                            stampDelta = 500000;
                    }
                   
                }

                dist = _moveInfo.m_pos - _prevMoveSyncInfo.m_pos;
                double seconds = stampDelta * 0.0000001;
                // A zero gap would divide by zero below, so the actor snaps to the sample instead.
                if (seconds < 0.0000001)
                {
                    _gameActor.transform.position = _moveInfo.m_pos;
                    SetDirection(_gameActor, _moveInfo.m_faceDir, true);
                    _prevMoveSyncInfo = _moveInfo;
                    m_moveSyncBuffer.RemoveAt(0);
                    return;
                }
                // Any gap over one second is replaced by 0.1 s rather than clamped to 1.
                if (seconds > 1)
                    seconds = 0.1;

                float delta = dist.magnitude;

                if (delta > 0.01f)
                {
                    // Example: samples 1 unit apart with a gap of 2,000,000, on a non-world-map
                    // level and of type MOVING, are capped to 0.05 s, giving 20 units/s before the
                    // catch-up factor.
                    _velocity = delta * sppedCur / (float)seconds;
                }
                else
                {
                    _velocity = 5 * sppedCur;
                }
            }
           
            _velocity *= VelocityFactor;

            dist = _moveInfo.m_pos - m_Owner.transform.position;
            float distNow = dist.magnitude;
            // Over 20 units behind, the actor teleports instead of walking.
            if (distNow > 20)
            {
                if (_moveInfo.m_Type == MoveSyncType.SYNC_POS_STOP)
                {
                    isEnd = 1;
                }
                _gameActor.transform.position = _moveInfo.m_pos;
                SetDirection(_gameActor, _moveInfo.m_faceDir, true);
                _prevMoveSyncInfo = _moveInfo;
                m_moveSyncBuffer.RemoveAt(0);
                return;
            }

            // The sample can be reached within this frame's step.
            if (distNow < _velocity * timeDelta)
            {
                if (_moveInfo.m_Type == MoveSyncType.SYNC_POS_STOP)
                {
                    isEnd = 1;
                    _gameActor.transform.position = _moveInfo.m_pos;
                    // On a stop, the final facing is snapped only when no further samples are
                    // queued.
                    if(m_moveSyncBuffer.Count == 1)
                    {
                        SetDirection(_gameActor, _moveInfo.m_faceDir, true);
                    }
                }
                else
                {
                    double secondsTranslated = distNow / (_velocity);
                    double leftTime = timeDelta - secondsTranslated;
                    if (leftTime > 0)
                    {
                        _gameActor.transform.position = _moveInfo.m_pos;
                        _prevMoveSyncInfo = _moveInfo;
                        SetDirection(_gameActor, _moveInfo.m_faceDir, false);
                        m_moveSyncBuffer.RemoveAt(0);
                      
                        // The unused part of the frame is spent on the next sample, so several
                        // close samples can be consumed in one frame.
                        Move(_gameActor, leftTime);
                        return;
                    }
                    else
                    {
                        _gameActor.transform.position = (Vector3)(m_Owner.transform.position + (dist.normalized * (float)_velocity * (float)timeDelta));
                    }

                }

                SetDirection(_gameActor, _moveInfo.m_faceDir, false);
                _prevMoveSyncInfo = _moveInfo;
                m_moveSyncBuffer.RemoveAt(0);
                return;
            }

            // Not reached yet, so the actor advances one step of velocity × time; the sample stays
            // queued.
            _gameActor.transform.position = (Vector3)(m_Owner.transform.position + (dist.normalized * (float)_velocity * (float)timeDelta));
            SetDirection(_gameActor, _moveInfo.m_faceDir, false);

            return;
        }

        return;
    }

    public void OnDestory()
    {

    }

    public void Init()
    {
    }
}
