using System.Collections.Generic;
using UnityEngine;

namespace Hexagon
{
	/// <summary>
	/// 寻路任务: 起点和终点, 状态(NavDataState), 结果路径. bCancel 取消尚未计算的任务.
	/// </summary>
	public class PathFindTask
	{
		public NavDataState state = NavDataState.Unknown;
		public bool bCancel = false;
		public Vector3 start;
		public Vector3 end;
		public object startCell;
		public object endCell;
		public List<Vector3> path;
	}
}
