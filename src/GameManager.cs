/*
 * Instance makes one object on first use and returns that object on every later call, so its
 * counters and flags outlive scene loads; bLoader, for one, is set by a scene script and cleared
 * by the loader child.
 */
using UnityEngine;

// One object for the whole run: the state the scenes' scripts share.
public class GameManager
{
	static GameManager instance;
	public static GameManager Instance
	{
		get
		{
			if (instance==null)
			{
				instance=new GameManager ();
			}
			return instance;
		}
	}

	public bool bLoader;
	public Vector3 is_old_position;
	public int bath,bed,d_hang,d_items,d_move,dress,h_move,i_pins,kitchn,m_move,n_colide,p_items,pdress,t_move,trsh;
	public bool b_cup,b_pan,b_spoon,bjuicer,bket,cjuice,cket,cpan,cspoon,f_shower,m_shower,obt1,obt2,p_shower,r_shower,s_shower,s_tap,scr1,scr2;
	public bool scup,sjuicer,sket,soapcup,soapjuice,soapket,soappan,soapspoon,sop,span,spunchcup,spunchjuice,spunchket,spunchpan,spunchspoon,sspoon;
}
