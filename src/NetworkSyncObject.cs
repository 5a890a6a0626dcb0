using UnityEngine;

/// <summary>
/// Both components are fetched in Start and used without null checks.
/// </summary>
[RequireComponent(typeof(NetworkView))]
[RequireComponent(typeof(Rigidbody))]
public class NetworkSyncObject : MonoBehaviour
{
    #region VARIABLES
    /// <summary>
    /// Always syncs position and rotation. At a 0.02 s fixed step, remote copies close 0.3 of the
    /// gap per step for position and 0.6 for rotation, from the factors 15 and 30 in FixedUpdate.
    /// </summary>
    private Vector3 syncPosition;
    private Quaternion syncRotation;
    /// <summary>
    /// Zero until the first update arrives, so a remote copy eases toward the origin until then.
    /// </summary>
    private Vector3 atualPosition;
    private Quaternion atualRotation;
    private Rigidbody rigidbody;
    private NetworkView networkView;
    #endregion VARIABLES

    //Série de etapas que precisamos dar para o servidor e o cliente se comunicarem e trocarem informações:
    // Primeiramente: Identificar os objetos que requer sincronização, no caso a necessidade dos objetos serem do tipo NetworkView.

    #region METHODS
    // Com o objeto em questão identificado, precisamos que o NetworkView se serialize e transmita os valores dos objetos (Posição e Rotação) entre o cliente e o servidor. Para isso faz-se o método Serialize (OnSerializeNetworkView):
    private void OnSerializeNetworkView(BitStream stream, NetworkMessageInfo info)
    {
        // É importantíssimo identificar que esse método pode tanto transmitir as informações de algo em geral (Por exemplo a posição, sincronizando a posição do objeto em qualquer situação), como também é necessário que ele se identifique como alguém que esteja escrevendo as informações que serão as corretas. Para entendermos melhor quem é esse alguém, precisamos usar o IF:
        if (stream.isWriting) // Caso true, o alguém que esteja escrevendo.
        {
            // Precisamos que a posição (Position) seja sincronizada, para isso, atribuímos a variável ^syncPosition, a posição do rigidbody.
            syncPosition = rigidbody.position;

            // Agora utilizamos a variável stream e atacamos o método Serialize e requisitamos ^syncPosition. Perceba que nesse momento a posição do objeto está sendo escrita!
            stream.Serialize(ref syncPosition);

            // É feito a mesma coisa com a rotação do objeto, porém a atribuição da variável dessa vez é para transmitir a rotação que esse objeto está atualmente no jogo, como identificado na variável ^syncRotation:
            syncRotation = transform.rotation;
            // Position is written before rotation and read back in that order; any new field must
            // keep both sides aligned.
            stream.Serialize(ref syncRotation);
        }
        else
        {
            // Precisamos que a posição (Position) seja sincronizada, no caso não precisamos mais atribuírla em uma outra variável pois já foi atribuido sua posição anteriormente, assim sendo apenas indo direto para o método Serialize...
            stream.Serialize(ref atualPosition);

            // No caso, não preciamos mais atribuir a variável uma vez que já foi atribuída anteriormente, assim sendo iremos direto ao método Serialize.
            stream.Serialize(ref atualRotation);
        }
    }

    // Recupera os componentes necessários para a sincronização ao iniciar:
    void Start()
    {
        // Atribuímos a variável ^rigidbody e usamos o GetComponent para que o objeto recupere o valor do rigidbody ao iniciar o jogo, para depois poder ser sincronizado durante o jogo!
        rigidbody = GetComponent<Rigidbody>();

        // Atribuímos a variável ^networkView e usamos o GetComponent para que o objeto recupere o valor do NetworkView ao iniciar o jogo, para depois poder ser sincronizado durante o jogo!
        networkView = GetComponent<NetworkView>();
    }

    // Por fim, precisamos de um método que sincronize essas informações, no caso, utilizamos o FixedUpdate();
    void FixedUpdate()
    {
        // Caso o networkView não for meu, aplica os valores recebidos:
        if (!networkView.isMine)
        {
            // Iremos com o rigidbody com o vector3 lerp -> a posição atual para a posição sincronizada.
            rigidbody.position = Vector3.Lerp(transform.position, atualPosition, Time.fixedDeltaTime * 15);

            // Iremos com o lerp do quaternion -> a rotação atual para a rotação sincronizada.
            transform.rotation = Quaternion.Lerp(transform.rotation, atualRotation, Time.fixedDeltaTime * 30);
        }
    }

    #endregion METHODS
}
