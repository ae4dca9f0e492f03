/// <summary>
/// number of the background and ground textures in use, e.g. 1 loads "Textures/1" and "Textures/g1"
/// </summary>
public class GroundTextures
{
    public static int TexturesNumber = 1;
}
