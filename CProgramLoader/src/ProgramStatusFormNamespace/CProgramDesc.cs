/*
 * Holds one program's file name, status text and ROM, RAM and NVRAM usage, which are set once in
 * the constructor and then only read through getters, and orders instances by file name through
 * IComparable.
 */
using System;

namespace ProgramStatusFormNamespace
{
	public class CProgramDesc : System.IComparable
	{
		protected string m_strProgramFileName;
		protected string m_strProgramStatus;
		protected double m_lUsedROM;
		protected double m_lUsedRAM;
		protected double m_lUsedNVRAM;

		public CProgramDesc(string strProgramFileName, string strProgramStatus, double lUsedROM, double lUsedRAM, double lUsedNVRAM)
		{
			m_strProgramFileName = strProgramFileName;
			m_strProgramStatus = strProgramStatus;
			m_lUsedROM = lUsedROM;
			m_lUsedRAM = lUsedRAM;
			m_lUsedNVRAM = lUsedNVRAM;
		}

		public string GetProgramFileName()
		{
			return m_strProgramFileName;
		}

		public string GetProgramStatus()
		{
			return m_strProgramStatus;
		}

		public double GetUsedROM()
		{
			return m_lUsedROM;
		}

		public double GetUsedRAM()
		{
			return m_lUsedRAM;
		}

		public double GetUsedNVRAM()
		{
			return m_lUsedNVRAM;
		}

		/// <summary>
		/// Lets sorting an array or list of these descriptions order them by file name alone,
		/// ignoring status and memory usage.
		/// </summary>
		public virtual int CompareTo(Object x)
		{
			CProgramDesc largerThanComparedProgram = null;

			largerThanComparedProgram = x as CProgramDesc;

			// The culture-sensitive string comparison gives a negative result when this name sorts
			// first, so "A.prg" against "B.prg" returns below zero.
			int nCompared = m_strProgramFileName.CompareTo(largerThanComparedProgram.GetProgramFileName());

			return nCompared;
		}
	}
}
