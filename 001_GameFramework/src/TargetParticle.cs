/*
 * Pulls a particle system's live particles toward a target point. Starting delay seconds after
 * enabling, each frame moves every particle part of its remaining distance, and after life seconds
 * the pull stops.
 */
using UnityEngine;

public class TargetParticle : MonoBehaviour
{
	public float delay;//特效粒子延时
	public float life;//生命周期
	public float speed;//特效飞行速度

    public Vector3 target;
	private ParticleSystem particle;
	ParticleSystem.Particle[] particles;//粒子对象

	private float nowTime;

	void Update(){
		if(particle !=null){
			nowTime += Time.deltaTime;//时间增量
			if(nowTime > life){
				return;
			}
			if (nowTime > delay) {//开启粒子效果
				int count = particle.GetParticles(particles); //上一帧的粒子个数
				for (int i = 0; i < count; i++)
				{
					ParticleSystem.Particle p = particles[i];

					// 插值的方式，防止震荡。如果是float或double类型，每帧都在减1，当距离很靠近时，会来回震荡
					p.position = Vector3.Lerp(p.position, target, speed);
					particles[i] = p;
				}
				particle.SetParticles(particles, count);
			}
		}
	}
    void OnEnable(){
		nowTime = 0;
		particle = GetComponent<ParticleSystem>();
		if(particle !=null){
			// Sized to maxParticles so that GetParticles can return every live particle.
			particles = new ParticleSystem.Particle[particle.main.maxParticles];//创建一个大小为最大粒子数的数组
		}
	}
    /// <summary>
    /// 飞向目标
    /// </summary>
    /// <param name="_target">Target.</param>
    public void setTarget (Vector3 _target) {
        target = _target;
    }
}
