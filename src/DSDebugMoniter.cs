/*
 * Draws an on-screen debug overlay with immediate-mode GUI. One button hides or shows the overlay,
 * and a second button switches between a memory panel and an FPS readout. Both choices are saved
 * in PlayerPrefs and restored in Start. On every frame it is drawn, the memory panel samples the
 * managed heap and tracks the peak. It also notes when the generation-0 collection count changes
 * and estimates an allocation rate over windows of about 0.3 seconds.
 */
using System;
using UnityEngine;
public class DSDebugMoniter : MonoBehaviour
{
	/// <summary>
	/// These hold the time and sizes captured at the most recent generation-0 collection that
	/// DispMemoryInfo noticed.
	/// </summary>
	float lastCollect = 0;
	float lastCollectNum = 0;
	float delta = 0;
	float lastDeltaTime = 0;
	int allocRate = 0;
	int lastAllocMemory = 0;
	/// <summary>
	/// Starting far in the past makes the first rate window close on the first draw.
	/// </summary>
	float lastAllocSet = -9999;
	int allocMem;
	int collectAlloc;
	int peakAlloc;

	public enum SetPosi
	{
		left,
		center,
		right,
	}
	public SetPosi	setposi = SetPosi.left;
	enum EMenu
	{
		eMemory,
		eFPS,
		eEnumMax,
	};

	/// <summary>
	/// True means the overlay is hidden, and the toggle label then reads ON.
	/// </summary>
	bool	m_bDisable;
	int		m_iSelMenu;
	string[]	m_sMenuList = { "Memory", "FPS", "None" };

	void OnGUI()
	{
		if ( GUI.Button( new Rect(120,5,110,25), "Dbg Info :" + (m_bDisable ? "ON" : "OFF" ) ) )
		{
			m_bDisable = !m_bDisable;
			PlayerPrefs.SetInt( "DEBUG_DISP",( m_bDisable ? 1 : 0 ) );
		}

		if ( m_bDisable )
		{
			return;
		}

		// The button increments the index and wraps when it reaches eEnumMax, so clicking it
		// alternates between Memory and FPS.
		if ( GUI.Button( new Rect(245,5,75,25), m_sMenuList[m_iSelMenu])  )
		{
			m_iSelMenu ++;
			if ( (int)EMenu.eEnumMax <= m_iSelMenu )
			{
				m_iSelMenu = 0;
			}
			PlayerPrefs.SetInt( "DEBUG_DISP_SELMENU", m_iSelMenu );
		}

		switch( (EMenu) m_iSelMenu )
		{
		case EMenu.eMemory:
			DispMemoryInfo();
			break;
		case EMenu.eFPS:
			// This uses the last frame alone and is not averaged: a delta of 0.033 s shows 30.3
			// fps.
			GUI.Label( new Rect(10, 30,1000, 200), (1 / Time.deltaTime).ToString("0.0")+" fps");
			break;
		}
	}

	void DispMemoryInfo()
	{
		int collectionCount = GC.CollectionCount(0);

		// A changed count means at least one collection ran since the last draw. The time since
		// the previous collection becomes the collection frequency, and the heap size from the
		// prior draw, taken before the collection, is kept as collectAlloc.
		if(lastCollectNum != collectionCount)
		{
			lastCollectNum = collectionCount;
			delta = Time.realtimeSinceStartup - lastCollect;
			lastCollect = Time.realtimeSinceStartup;
			lastDeltaTime = Time.deltaTime;
			collectAlloc = allocMem;
		}

		allocMem = (int)GC.GetTotalMemory(false);
		peakAlloc = allocMem > peakAlloc ? allocMem : peakAlloc;

		if(Time.realtimeSinceStartup - lastAllocSet > 0.3f)
		{ 
			int alloc = allocMem - lastAllocMemory;
			lastAllocMemory = allocMem;
			lastAllocSet = Time.realtimeSinceStartup;
			// A drop in heap size means a collection freed memory, so negative differences are
			// ignored and the previous rate stays on screen. For example, 12,000,000 bytes
			// followed by 12,400,000 bytes one window later shows 0.4mb.
			if(alloc >= 0)
			{
				allocRate = alloc;
			}
		}

		System.Text.StringBuilder str = new System.Text.StringBuilder();

		str.Append("ScreenSize                    ");
		str.Append(Screen.height.ToString("0"));
		str.Append(":");
		str.Append( Screen.width.ToString("0"));
		str.Append("\n");

		str.Append("DPI　　　　                    ");
		str.Append( Screen.dpi.ToString("0.0") );
		str.Append("dpi");
		str.Append("\n");

		str.Append("Currently allocated           ");
		// This divides by 1,000,000, so these megabytes are decimal, while the heap line divides
		// by 1,048,576.
		str.Append((allocMem / 1000000f).ToString("0"));
		str.Append("mb\n");

		str.Append("Peak allocated                ");
		str.Append((peakAlloc / 1000000f).ToString("0"));
		str.Append("mb (last  collect ");
		str.Append((collectAlloc / 1000000f).ToString("0"));
		str.Append(" mb)\n");


		str.Append("Allocation rate               ");
		str.Append((allocRate / 1000000f).ToString("0.0"));
		str.Append("mb\n");

		str.Append("Collection frequency          ");
		str.Append(delta.ToString("0.00"));
		str.Append("s\n");

		str.Append("Last collect delta            ");
		str.Append(lastDeltaTime.ToString("0.000"));
		str.Append("s (");		
		str.Append((1 / lastDeltaTime).ToString("0.0"));
		str.Append(" fps)\n");

		str.Append("Memory size                    ");
		str.Append(SystemInfo.systemMemorySize.ToString() +"mb");
		str.Append("\n");

		str.Append("Memsize gra                    ");
		str.Append(SystemInfo.graphicsMemorySize.ToString() +"mb");
		str.Append("\n");

		str.Append("Heapsize                       ");
		str.Append(Profiler.usedHeapSize / 1048576);
		str.Append("mb\n");
		GUI.Box( new Rect(300,10,295,160),string.Empty );
		GUI.Label( new Rect(305,15,310,160),str.ToString() );
  
	}


	/// <summary>
	/// This is a GUI.Window callback: a selection grid picks the menu, and GUI.DragWindow lets the
	/// window be dragged by its area.
	/// </summary>
	private	void	InfoWindow( int wndID )
	{
		string[] sSelGridStrs = { "Memory", "FPS", "None" };
		m_iSelMenu = GUI.SelectionGrid(new Rect(10, 25, 300, 25), m_iSelMenu, sSelGridStrs, sSelGridStrs.Length);

		switch (m_iSelMenu)
		{
		case (int)EMenu.eMemory:
			DispMemoryInfo();
			break;
		case (int)EMenu.eFPS:
			break;
		case (int)EMenu.eEnumMax:
			break;
		}

		GUI.DragWindow();

	}

	// Use this for initialization
	void Start ()
	{
		m_bDisable = ( 0 < PlayerPrefs.GetInt( "DEBUG_DISP", 0 ) ) ? true : false;
		m_iSelMenu = PlayerPrefs.GetInt( "DEBUG_DISP_SELMENU", 0 );
	}
}
