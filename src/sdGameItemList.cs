/// <summary>
/// Keeps sdGameItem references in a growable array whose first Count slots are in use; removals
/// shift later items left, keeping order.
/// </summary>
public class sdGameItemList{
	public int Count;
	public sdGameItem[] list = new sdGameItem[16];
	
	public void Clear(){
		for(int i=0;i<Count;i++){
			list[i]=null;		
		}
		Count=0;
	}
	
	public sdGameItem this[int i]{
		get{
			return list[i];
		}
		set{
			list[i] = value;
		}
	}
	
	public void Add(sdGameItem obj){
		if(Count>=list.Length){
			// When full, capacity doubles, e.g. 16 slots become 32.
			sdGameItem[] newlist = new sdGameItem[Count*2];
			for(int i=0;i<Count;i++){
				newlist[i] = list[i];
			}
			list = newlist;
		}
		list[Count] = obj;
		Count++;
	}
	
	public void RemoveAt(int index){
		if(index>=Count ||index<0){
			return;
		}
		
		//最后一个
		if(index == Count - 1){
			list[index] = null;
			Count--;
			return;
		}
		
		for(int i=index;i<Count-1;i++){
			list[i] = list[i+1];
		}
		
		list[Count-1] = null;
		
		Count--;
	}
	
	public void Remove(sdGameItem obj){
		for(int i=0;i<Count;i++){
			// The object casts force a reference comparison, and only the first match is removed.
			if((object)list[i]==(object)obj){
				RemoveAt(i);
				
				return;
			}
		}
	}
}
