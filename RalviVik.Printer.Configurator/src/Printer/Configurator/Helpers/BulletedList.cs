/*
 * A list of strings rendered as bulleted lines. Each line starts with the tab indentation, then
 * the bullet character and a space. The bullet type's underlying numeric value is used as the
 * character code, and black circle is the default. The list defaults to one indentation level.
 * Zero or a negative count gives no tabs, and an empty list renders as an empty string.
 */
using System;
using System.Text;
using System.Collections.Generic;

namespace RalviVik.Printer.Configurator.Helpers
{
	public class BulletedList
	{

    //private
    private BulletType bulletType;
    private List<string> stringList;
    private int indentations;


    //public
    public BulletedList()
      : this(BulletType.BlackCircle)
    {}

    public BulletedList(BulletType bulletType)
    {
      this.bulletType = bulletType;
      this.stringList = new List<string>();
      this.indentations = 1;
    }


    
    //get/set-Methods
    public int Indentations
    {
      set { this.indentations = value; }
      get { return this.indentations; }
    }

    public BulletType BulletType
    {
      set { this.bulletType = value; }
      get { return this.bulletType; }
    }

    public char BulletChar
    {
      get { return Convert.ToChar(this.bulletType); }
    }


    //public Methods
    public void Add(string str)
    {
      this.stringList.Add(str);
    }

    public bool Contains(string str)
    {
      return this.stringList.Contains(str);
    }

    public void Clear()
    {
      this.stringList.Clear();
    }

    public string FormattedText
    {
      get
      {
        string indentieren = string.Empty; 
        for (int i = 0; i < this.Indentations; i++)
        {
          indentieren += "\t";
        }

        StringBuilder sb = new StringBuilder();
        foreach (string str in this.stringList)
        {
          // With Indentations 2 and entries "a" and "b", each line is two tabs, the bullet, a
          // space and the entry.
          sb.AppendLine(indentieren + this.BulletChar + " " + str);
        }
        if (sb.Length > 0)
        {
          // Drops the two characters that AppendLine wrote after the final entry, so the text ends
          // on that entry.
          sb.Remove(sb.Length - 2, 2);
        }

        return sb.ToString();
      }
    }

	}
}
