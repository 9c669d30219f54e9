/*
 * Encodes a texture as PNG and passes it to ServerManager.Instance.SubmitCharacter, with
 * ProcessTextureSubmission as the callback.
 */
using UnityEngine;

public class SpriteSubmissionModal : MonoBehaviour 
{
    public SpriteSubmissionModal()
    {
    }
    
    public void SubmitTexture(string characterName, string username, Texture2D drawingTexture)
    {
        byte[] bytes = drawingTexture.EncodeToPNG();
        ServerManager.Instance.SubmitCharacter(characterName, username, bytes, ProcessTextureSubmission);
    }

    private void ProcessTextureSubmission(string result)
    {
    }
}
