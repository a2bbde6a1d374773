using System.Collections.Generic;
using UnityEngine;

namespace Hexagon
{
	/// <summary>
	/// 寻路管理: 接收寻路任务并算出路径. 任务在加入时立即计算: 没有导航网格, 路径就是到终点的直线
	/// (只有终点一个点), 状态置为 OK; 已取消的任务不计算, 状态置为 Failed.
	/// </summary>
	public class Manager
	{
		//已完成的任务数
		public int m_iFinishedTasks = 0;

		public void AddTask(PathFindTask task)
		{
			if (task == null)
				return;
			if (task.bCancel)
			{
				task.state = NavDataState.Failed;
				return;
			}
			task.state = NavDataState.PreFind;
			task.path = new List<Vector3>();
			task.path.Add(task.end);
			task.state = NavDataState.OK;
			m_iFinishedTasks++;
		}
	}
}
