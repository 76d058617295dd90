// Stand-in for Standard Assets' ImageEffectBase: a material made from its shader.
using UnityEngine;

public class ImageEffectBase : MonoBehaviour
{
	public Shader shader;
	Material effectMaterial;

	protected Material material
	{
		get
		{
			if (effectMaterial == null) effectMaterial = new Material(shader);
			return effectMaterial;
		}
	}
}
