/*
 * Reads a launcher settings file and a configuration file, exposes a few configuration values for
 * editing, and writes both files back. init loads setting.txt into Setting, splits its lines into
 * space-separated word arrays, then calls LoadConf. LoadConf picks a configuration file by
 * LangSelect and pulls the windowresolution, output and cycles values from it. write_conf rewrites
 * setting.txt with LangSelect on its fourth line, then rewrites the selected configuration file
 * with the three edited keys substituted. Caught exceptions and format problems are reported
 * through error rather than thrown.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DOS_Game_Launch
{
	public class conf_edit
	{
		/// <summary>
		/// Holds the last failure message; none of these methods clear it, so an earlier message
		/// stays visible.
		/// </summary>
		public string error            = "";
		public string[] title          = new string[0];
		public string[] conffile       = new string[0];
		public string[] LangDir        = new string[0];
		public string[] LangList       = new string[0];
		public string[] LangNote       = new string[0];
		public string[] StartText      = new string[0];
		public string[] ResolutionText = new string[0];
		public string[] LangText       = new string[0];
		public string[] AdvOptionText  = new string[0];
		public string[] cyclesNote     = new string[0];
		/// <summary>
		/// Values 0 and 1 both select conffile[0]; any value n above 0 selects conffile[n-1].
		/// </summary>
		public int LangSelect;
		
		public string Resolution;
		public string Video_output;
		public string cycles;
		public string[] cyclesList = new string[0];
		
		/// <summary>
		/// Raw setting.txt lines, kept so write_conf can write them back unchanged except for the
		/// LangSelect line.
		/// </summary>
		public List<String> Setting = new List<String>();
		public List<String> DOSBOXConf = new List<String>();

		public void init()
		{
			//讀取setting.txt
			try
			{
				FileStream stream_a=new FileStream("setting.txt",FileMode.Open,FileAccess.Read);
				StreamReader fp_a=new StreamReader(stream_a,Encoding.UTF8);

				string strLine;
				while ((strLine=fp_a.ReadLine())!=null)
				{
					Setting.Add(strLine);
				}
			
				fp_a.Close();
				stream_a.Close();
			}
			catch(Exception ex)
			{
				this.error=ex.Message;
				return;
			}
			
			// The first three lines are required: configuration file names, titles and start text.
			if (Setting.Count<3)
			{
				this.error="setting.txt error!";
				return;
			}
			
			this.conffile=Setting[0].Split(' ');
			this.title=Setting[1].Split(' ');
			this.StartText=Setting[2].Split(' ');
			if (Setting.Count>=7)
			{
				int.TryParse(Setting[3],out this.LangSelect);
				this.LangDir=Setting[4].Split(' ');
				this.LangList=Setting[5].Split(' ');
				this.LangNote=Setting[6].Split(' ');
			}
			if (Setting.Count>=8)
			{
				this.ResolutionText=Setting[7].Split(' ');
			}
			if (Setting.Count>=9)
			{
				this.LangText=Setting[8].Split(' ');
			}
			if (Setting.Count>=10)
			{
				this.AdvOptionText=Setting[9].Split(' ');
			}
			if (Setting.Count>=11)
			{
				this.cyclesNote=Setting[10].Split(' ');
			}
			
			
			//讀取Conf檔
			LoadConf();
		}
		
		public void LoadConf()
		{
			DOSBOXConf = new List<string>();
			
			try
			{
				FileStream stream;
				// For example, LangSelect 2 opens conffile[1].
				if (this.LangSelect==0)
				{
					stream=new FileStream(this.conffile[0],FileMode.Open,FileAccess.Read);
				}
				else
				{
					stream=new FileStream(this.conffile[this.LangSelect-1],FileMode.Open,FileAccess.Read);
				}
				StreamReader fp=new StreamReader(stream);

				string strLine;
				while ((strLine=fp.ReadLine())!=null)
				{
					DOSBOXConf.Add(strLine);
				}
			
				fp.Close();
				stream.Close();
			}
			catch(Exception ex)
			{
				this.error=ex.Message;
				return;
			}
			
			// A file under 200 lines is rejected before its values are parsed, but its lines stay
			// in DOSBOXConf.
			if (DOSBOXConf.Count<200)
			{
				this.error=this.conffile[this.LangSelect==0 ? 0 : this.LangSelect-1]+" error!";
				return;
			}
			
			foreach(string st in DOSBOXConf)
			{
				// Matches are by prefix at the start of the line, and later matches overwrite
				// earlier ones. With no '=', i becomes 0 and the whole line is taken.
				if (st.IndexOf("windowresolution")==0)
				{
					int i=st.IndexOf('=')+1;
					int len=st.Length-i;
					this.Resolution=st.Substring(i, len).Trim();
				}
				if (st.IndexOf("output")==0)
				{
					int i=st.IndexOf('=')+1;
					int len=st.Length-i;
					this.Video_output=st.Substring(i, len).Trim();
				}
				if (st.IndexOf("cycles")==0)
				{
					int i=st.IndexOf('=')+1;
					int len=st.Length-i;
					this.cycles=st.Substring(i, len).Trim();
					this.cyclesList=this.cycles.Split(' ');
					
					// Anything other than five words is rebuilt. "30000" becomes "auto 30000 50%
					// limit 50000", "5000" is raised to 10000, and a non-number falls back to
					// 20000.
					if (this.cyclesList.Length!=5)
					{
						int number=0;
						if(int.TryParse(this.cyclesList[0].Trim().ToLower(), out number))
						{
							if (number<10000) number=10000;
							if (number>50000) number=50000;
							this.cyclesList=("auto "+ number.ToString() + " 50% limit 50000").Split(' ');
						}
						else
						{
							this.cyclesList="auto 20000 50% limit 50000".Split(' ');
							this.cycles="auto 20000 50% limit 50000";
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Writes DOSBOXConf to the file chosen by the current LangSelect, which may differ from
		/// the file it was loaded from.
		/// </summary>
		public void write_conf()
		{
			//寫入 setting.txt
			try
			{
				FileStream stream=new FileStream("setting.txt",FileMode.Create,FileAccess.ReadWrite);
				StreamWriter fp=new StreamWriter(stream,Encoding.UTF8);
				
				int Ct=0;
				foreach(string st in Setting)
				{
					// Line index 3 holds LangSelect. If Setting has fewer than four lines,
					// LangSelect is not saved.
					if (Ct==3)
					{
						fp.WriteLine(LangSelect.ToString());
					}
					else
					{
						fp.WriteLine(st);
					}
					Ct=Ct+1;
				}
				
				fp.Close();
				stream.Close();
				
				if (this.LangSelect==0)
				{
					stream=new FileStream(this.conffile[0],FileMode.Create,FileAccess.ReadWrite);
				}
				else
				{
					stream=new FileStream(this.conffile[this.LangSelect-1],FileMode.Create,FileAccess.ReadWrite);
				}
				fp=new StreamWriter(stream);

				foreach(string st in DOSBOXConf)
				{
					if (st.IndexOf("windowresolution")==0)
					{
						fp.WriteLine("windowresolution=" + this.Resolution);
						continue;
					}
					
					if (st.IndexOf("output")==0)
					{
						fp.WriteLine("output=" + this.Video_output);
						continue;
					}
					
					// Rebuilds the line from cyclesList joined by single spaces, so the normalized
					// list replaces the original text.
					if (st.IndexOf("cycles")==0)
					{
						string cyclesLine="cycles=";
						int wordIndex=0;
						foreach(string word in cyclesList)
						{
							if (wordIndex==0)
							{
								cyclesLine=cyclesLine+word;
							}
							else
							{
								cyclesLine=cyclesLine+" "+word;
							}
							wordIndex=wordIndex+1;
						}
						fp.WriteLine(cyclesLine);
						continue;
					}
					
					// All other lines are copied as loaded.
					fp.WriteLine(st);
				}
				
				fp.Close();
				stream.Close();
			}
			catch(Exception ex)
			{
				this.error=ex.Message;
				return;
			}
		}	

	}
}
