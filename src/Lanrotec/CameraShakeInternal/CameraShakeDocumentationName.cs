/*
 * An attribute that attaches a documentation name to a class or struct and reads it back through
 * name.
 */
using System;

namespace Lanrotec.CameraShakeInternal
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
	internal sealed class CameraShakeDocumentationName  : Attribute 
	{
	    private string m_Name;
	    
	    public CameraShakeDocumentationName(string name) {
	        m_Name = name;
		}
	    public string name { get { return m_Name; } }
	}
}
