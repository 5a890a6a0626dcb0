using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/*
 * Classe responsável pelo gerenciamento do tutorial do jogo
 */
public class TutorialManager : MonoBehaviour
{
    //Tipos de tutoriais
    public enum TutorialTypes
    {
        /// <summary>
        /// PRINCIPAL_MENU is the only value, so Init starts a sequence only for it.
        /// </summary>
        PRINCIPAL_MENU
    }

    //Referências
    [SerializeField] AudioSource audioSource;       //AudioSource
    /// <summary>
    /// Played once each time FocusOnObject opens the mask on a new target.
    /// </summary>
    [SerializeField] AudioClip maskInAudioClip;     //AudioClip - máscara

    [SerializeField] Image mask;                    //Image - máscara
    [SerializeField] Image background;              //Image - Fundo
    [SerializeField] Image hand;                    //Image - mão
    /// <summary>
    /// Indexed 0 to 8 by the coroutine, so it needs at least nine entries. The exit step uses index
    /// 6 and the tips step uses index 7.
    /// </summary>
    [SerializeField] Color[] handColorsPrincipalMenu; //Cores que a mão terá em cada ação do tutorial - Menu Principal
    [SerializeField] TextMeshProUGUI principalText; //Texto Principal
    [SerializeField] TextMeshProUGUI touchToContinueText;    //TextMeshProUGUI - texto touch to continue

    //Tipo de tutorial
    public TutorialTypes TutorialType;

    /// <summary>
    /// Set only by TouchToContinue and cleared by the coroutine as soon as it sees it, so each tap
    /// advances at most one wait.
    /// </summary>
    [SerializeField] bool touchToContinue;      //Bool pra verificar se o player quer passar pro próximo passo do tutorial
    //Bool pra verificar se o player pode clicar, caso true, ele aparece uma mensagem de touch to continue embaixo e ele tem que apertar toda a tela pra ir pro próximo passo do tutorial
    [SerializeField] bool m_CanContinue;

    //Array de bool pra verificar se algum passo ja passou, caso sim, ele nao deixa acontecer 2 vezes a mesma coisa
    [SerializeField] bool[] stepsPrincipalMenuFinished;

    //Outros
    [SerializeField] GameObject avatarManagerGO;    //Gameobject -AvatarManager
    /// <summary>
    /// Advanced only in OnPrincipalTextCompleteReduceScale. It must start at 0 so that each text
    /// shrink marks the next entry of stepsPrincipalMenuFinished.
    /// </summary>
    [SerializeField] int atualStep;                 //Passo Atual
    /// <summary>
    /// Filled by FocusOnObject and read later by OnCompleteMaskSizeDelta, because tween callbacks
    /// take no arguments.
    /// </summary>
    Vector2 finalSizeDeltaMask;                     //Vector2 - SizeDelta final da máscara

    #region properties

    //Propriedade responsável por lidar com o CanContinue
    public bool CanContinue
    {
        get
        {
            return m_CanContinue;
        }
        // Assigning the current value returns early, so the button's interactable state is only
        // touched on a real change.
        set
        {
            //Caso os valores sejam iguais, é retornado..
            if (m_CanContinue == value)
            {
                return;
            }

            //Caso não seja, ele será atualizado
            m_CanContinue = value;

            //Caso true, a mensagem de touchToContinue aparecerá e tb o botao da mesma será habilitado
            if(value)
            {
                // Only shown here. Hiding the text is left to the steps that end the tutorial.
                if(!touchToContinueText.gameObject.activeSelf)
                {
                    touchToContinueText.gameObject.SetActive(true);
                }

                touchToContinueText.GetComponent<Button>().interactable = true;
            }
            else //Caso o contrário, o botao de touchToContinue será desabilitado
            {
                touchToContinueText.GetComponent<Button>().interactable = false;
            }
        }
    }
    #endregion
    #region unity gerenciament

    /// <summary>
    /// Also runnable from the inspector's context menu. Each call adds another exit listener and
    /// starts the sequence again.
    /// </summary>
    [ContextMenu("Init")]
    public void Init()
    {
        //Adiciona a função do botão de Sair do Tutorial..
        exitTutorialButton.onClick.AddListener(() =>
        {
            ExitTutorial();
        });

        // Only PRINCIPAL_MENU has a sequence. Any other value would only wire the exit button.
        switch (TutorialType)
        {
            //Inicia o tutorial do Menu Principal
            case TutorialTypes.PRINCIPAL_MENU:
                DoTutorialPrincipalMenu();
                break;
        }

    }
    #endregion

    #region update - interação
    /// <summary>
    /// Meant for the touch-to-continue button. Taps are ignored unless CanContinue is true, and the
    /// flag is cleared at once so one tap counts only once.
    /// </summary>
    public void TouchToContinue()
    {
        if(CanContinue) //Caso o player possa continuar, é dado o valor true
        {
            CanContinue = false;
            touchToContinue = true;
        }
    }
    #endregion

    #region campanha
    /// <summary>
    /// The text first rotates upright and moves to x = 0, and the coroutine only starts when that
    /// move ends, 0.5 s later.
    /// </summary>
    void DoTutorialPrincipalMenu()
    {
        //Cor do fundo
        background.material.color = new Color32(0, 0, 0, 165);

        //Texto primeiro..
        principalText.text = Languages.TutorialThankYouDownloadGameText_Return();

        //Animações do texto principal
        principalText.transform.DORotate(new Vector3(0, 0, 0), 0.4f);
        // The rotation takes 0.4 s and this move takes 0.5 s, so the completion hook goes on the
        // longer tween.
        var tween = principalText.transform.DOLocalMoveX(0f, 0.5f);
        tween.OnComplete(OnPrincipalTextGoToCenterFinished);
    }

    void OnPrincipalTextGoToCenterFinished()
    {
        //Shake no texto principal
        principalText.transform.DOShakePosition(0.5f, 10, 10, 0f, false, true);

        StartCoroutine(DoTutorialPrincipalMenu_Coroutine());
    }

    /// <summary>
    /// Each feature step follows the same order: shrink the text, wait for its step flag, change
    /// colour and message, wait for CanContinue, focus on the target, then wait for a tap. The flag
    /// for index N is set by the Nth text shrink, so the shrink calls and the array indices must
    /// stay in step. Ten shrinks use indices 0 to 9.
    /// </summary>
    IEnumerator DoTutorialPrincipalMenu_Coroutine()
    {
        //Fica esperando o player clicar na tela pra ir pro próximo passo
        CanContinue = true;
        while (!touchToContinue)
        {
            yield return null;
        }
        touchToContinue = false;

        //Fim do texto principal
        var tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        // On completion the text grows back, stepsPrincipalMenuFinished[atualStep] is set, and
        // CanContinue becomes true again.
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        // Step 0 becomes true only after the shrink tween above finishes, about 0.3 s.
        while (!stepsPrincipalMenuFinished[0])
        {
            yield return null;
        }

        //Mensagem falando que vai mostrar as features do jogo
        principalText.text = Languages.TutorialWeWillShowAllFeaturesText_Return();

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;

        //Texto principal desaparece
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        //Esperando o passo terminar..
        while (!stepsPrincipalMenuFinished[1])
        {
            yield return null;
        }

        //Muda a cor da mão
        hand.color = handColorsPrincipalMenu[0];

        //Mudando mensagem
        principalText.text = Languages.TutorialToPlayText_Return(); ;

        //Esperando o texto sumir
        while (!CanContinue)
        {
            yield return null;
        }

        //Focando no botao de Play
        FocusOnObject(new Vector3(334, -106, 0), new Vector2(400, 400), new Vector2(300, 300), 41, -14);

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;

        //Reduzindo mascara
        ReduceMaskToNextStep();

        //Começando segundo passo - Ajustes
        //Texto principal desaparece
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        //Esperando o passo terminar..
        while (!stepsPrincipalMenuFinished[2])
        {
            yield return null;
        }

        //Muda a mão e a cor do texto principal
        hand.color = handColorsPrincipalMenu[1];
        principalText.color = handColorsPrincipalMenu[1];

        //Mudando mensagem
        principalText.text = Languages.TutorialToAdjustText_Return();

        //Esperando o texto sumir
        while (!CanContinue)
        {
            yield return null;
        }

        //Focando no botao de Ajustes

        FocusOnObject(new Vector3(-20, 162, 0), new Vector2(380, 380), new Vector2(280, 280), 41, -32);

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;

        //Reduzindo mascara
        ReduceMaskToNextStep();

        //Começando passo - Avatar
        //Texto principal desaparece
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        //Esperando o passo terminar..
        while (!stepsPrincipalMenuFinished[3])
        {
            yield return null;
        }

        //Muda a mão e a cor do texto principal
        hand.color = handColorsPrincipalMenu[2];
        principalText.color = handColorsPrincipalMenu[2];

        //Mudando mensagem
        principalText.text = Languages.TutorialToAvatarText_Return();

        //Esperando o texto sumir
        while (!CanContinue)
        {
            yield return null;
        }

        //Focando no botao de Avatar

        FocusOnObject(new Vector3(66, 162, 0), new Vector2(380, 380), new Vector2(280, 280), 54, -32);

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;

        //Reduzindo mascara
        ReduceMaskToNextStep();

        //Começando passo - Ranking
        //Texto principal desaparece
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        //Esperando o passo terminar..
        while (!stepsPrincipalMenuFinished[4])
        {
            yield return null;
        }

        //Muda a mão e a cor do texto principal
        hand.color = handColorsPrincipalMenu[3];
        principalText.color = handColorsPrincipalMenu[3];

        //Mudando mensagem
        principalText.text = Languages.TutorialToRankingText_Return();

        //Esperando o texto sumir
        while (!CanContinue)
        {
            yield return null;
        }

        //Focando no botao de Ranking
        FocusOnObject(new Vector3(152, 162, 0), new Vector2(380, 380), new Vector2(280, 280), 60, -38);

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;

        //Reduzindo mascara
        ReduceMaskToNextStep();

        //Começando passo - Facebook
        //Texto principal desaparece
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        //Esperando o passo terminar..
        while (!stepsPrincipalMenuFinished[5])
        {
            yield return null;
        }

        //Muda a mão e a cor do texto principal
        hand.color = handColorsPrincipalMenu[4];
        principalText.color = handColorsPrincipalMenu[4];

        //Mudando mensagem
        principalText.text = Languages.TutorialToFacebookText_Return();

        //Esperando o texto sumir
        while (!CanContinue)
        {
            yield return null;
        }

        //Focando no botao de Facebook
        FocusOnObject(new Vector3(259, 178, 0), new Vector2(378, 378), new Vector2(278, 278), 64, -46);

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;

        //Reduzindo mascara
        ReduceMaskToNextStep();

        //Começando passo - Estatísticas do Avatar
        //Texto principal desaparece
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        //Esperando o passo terminar..
        while (!stepsPrincipalMenuFinished[6])
        {
            yield return null;
        }

        //Muda a mão e a cor do texto principal
        hand.color = handColorsPrincipalMenu[5];
        principalText.color = handColorsPrincipalMenu[5];

        //Mudando mensagem
        principalText.text = Languages.TutorialToAvatarProgressText_Return();

        //Ativando o AvatarManager..
        avatarManagerGO.SetActive(true);

        //Esperando o texto sumir
        while (!CanContinue)
        {
            yield return null;
        }

        //Focando no botao do avatar
        FocusOnObject(new Vector3(-225, 176, 0), new Vector2(750, 750), new Vector2(650, 650), 0, -40);

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;

        //Desativando o AvatarManager..
        avatarManagerGO.SetActive(false);

        //Reduzindo mascara
        ReduceMaskToNextStep();

        //Começando passo - Dicas de Jogo
        //Texto principal desaparece
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        //Esperando o passo terminar..
        while (!stepsPrincipalMenuFinished[7])
        {
            yield return null;
        }

        //Muda a mão e a cor do texto principal
        hand.color = handColorsPrincipalMenu[7];
        principalText.color = handColorsPrincipalMenu[7];

        //Mudando mensagem
        principalText.text = Languages.TutorialTipsText_Return();

        //Esperando o texto sumir
        while (!CanContinue)
        {
            yield return null;
        }

        //Focando no botao Dicas do Jogo
        FocusOnObject(new Vector3(345, 93, 0), new Vector2(290, 290), new Vector2(190, 190), 64, -46);

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;

        //Desativando o AvatarManager..
        avatarManagerGO.SetActive(false);

        //Reduzindo mascara
        ReduceMaskToNextStep();

        //Começando passo - Fale Conosco
        //Texto principal desaparece
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        //Esperando o passo terminar..
        while (!stepsPrincipalMenuFinished[8])
        {
            yield return null;
        }

        //Muda a mão e a cor do texto principal
        hand.color = handColorsPrincipalMenu[8];
        principalText.color = handColorsPrincipalMenu[8];

        //Mudando mensagem
        principalText.text = Languages.TutorialTalkWithUSText_Return();

        //Esperando o texto sumir
        while (!CanContinue)
        {
            yield return null;
        }

        //Focando no botao Fale Conosco
        FocusOnObject(new Vector3(345, 6, 0), new Vector2(350, 350), new Vector2(250, 250), 64, -46);

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;

        //Desativando o AvatarManager..
        avatarManagerGO.SetActive(false);

        //Reduzindo mascara
        ReduceMaskToNextStep();

        //Desativando o botão de pular tutorial pra ele n atrapalhar..
        exitTutorialButton.gameObject.SetActive(false);

        //Começando passo - EXIT
        //Texto principal desaparece
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        //Esperando o passo terminar..
        while (!stepsPrincipalMenuFinished[9])
        {
            yield return null;
        }

        //Muda a mão e a cor do texto principal
        hand.color = handColorsPrincipalMenu[6];
        principalText.color = handColorsPrincipalMenu[6];

        //Mudando mensagem
        principalText.text = Languages.TutorialToExitGameText_Return();

        //Esperando o texto sumir
        while (!CanContinue)
        {
            yield return null;
        }

        //Focando no botao de Exit
        FocusOnObject(new Vector3(355, 185, 0), new Vector2(300, 300), new Vector2(200, 200), 55, -50);

        //Fica esperando o player clicar na tela pra ir pro próximo passo
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        //Verificando se é passo permitido..
        CanContinue = false;
        
        //Desativando o touchtocontinuetext
        touchToContinueText.gameObject.SetActive(false);

        //Finalizando Tutorial
        principalText.gameObject.SetActive(false);
        mask.gameObject.SetActive(false);

        //Deixando o background transparente
        Tween finishTutorial = background.material.DOColor( new Color(background.material.color.r, background.material.color.g, background.material.color.b, 0f), 0.5f);
        finishTutorial.OnComplete(OnTutorialFinished);
    }

    /// <summary>
    /// Shared by the normal end and by ExitTutorial. It sets the material colour back to alpha 220
    /// before the object is turned off, so the faded alpha does not carry over.
    /// </summary>
    void OnTutorialFinished()
    {
        //Cor do fundo
        background.material.color = new Color32(0, 0, 0, 220);

        // Turning the object off also stops any coroutine running on this MonoBehaviour.
        this.gameObject.SetActive(false);
    }

    //Função responsável por reduzir a máscara do tutorial para verificar se já será outro passo..
    void ReduceMaskToNextStep()
    {
        // Resets to size 0 over 0.2 s. FocusOnObject also zeroes the size itself, so the next step
        // always grows from nothing.
        Tween tweenReduceMask = mask.rectTransform.DOSizeDelta(new Vector2(0, 0), 0.2f);
        tweenReduceMask.OnComplete(OnCompleteReduceMask);
    }

    //Após completa a animação de máscara, ele desativará ela e volta ela pra posição 0,0 pra partir pro próximo passo
    void OnCompleteReduceMask()
    {
        mask.gameObject.SetActive(false);
        mask.rectTransform.anchoredPosition = new Vector2(0, 0);
    }

    //Função usando DoTween que acontece após redução do tamanho do texto principal..
    //Aumenta o tamanho novamente e ativa o texto de Touch to Continue
    void OnPrincipalTextCompleteReduceScale()
    {
        // The grow takes 0.3 s. CanContinue is only set again when it finishes, so taps during the
        // grow are ignored.
        Tween tweenGrowScale = principalText.transform.DOScale(1f, 0.3f);
        tweenGrowScale.OnComplete(CanTouchAgain);

        //Dá o start no próximo passo do tutorial
        stepsPrincipalMenuFinished[atualStep] = true;

        //Incrementa o passo atual
        atualStep++;
    }

    /// <summary>
    /// Called at the end of the grow tween. The coroutine's "wait for the text" loops depend on
    /// this being the only thing that sets CanContinue after a shrink.
    /// </summary>
    void CanTouchAgain()
    {
        CanContinue = true;
        touchToContinueText.gameObject.SetActive(true);
    }

    //Função responsável por focar em algum elemento se o player precisar entrar em algum menu ou botão..
    void FocusOnObject(Vector2 anchoredPosition, Vector2 sizeDeltaMaskInitial, Vector2 sizeDeltaMaskFinal, float offSetHandX = 0f, float offSetHandY = 0f)
    {
        // Blocks taps until the hand animation chain reaches OnCompleteHandSetAlphaZero. That
        // takes about 0.4 s to move, 5 loops of 0.4 s (2.0 s) of rotation, and 0.5 s of fade,
        // about 2.9 s in all.
        CanContinue = false;

        //Som e ativa a mascara
        audioSource.PlayOneShot(maskInAudioClip);
        mask.gameObject.SetActive(true);
        // Starts from zero so the grow to sizeDeltaMaskInitial is always visible, even if the
        // previous step's shrink had not finished.
        mask.rectTransform.sizeDelta = new Vector2(0f, 0f);

        //Posiciona primeiro ela no anchoredPosition desejado..
        mask.rectTransform.anchoredPosition = anchoredPosition;

        //Move as mãos até o anchoredPosition desejado com offset..
        Tween handAnimation = hand.rectTransform.DOAnchorPos(new Vector2(anchoredPosition.x + offSetHandX, anchoredPosition.y + offSetHandY), 0.4f);
        handAnimation.OnComplete(OnCompleteHandGoToPosition);

        //Salva o sizedelta final da máscara
        finalSizeDeltaMask = sizeDeltaMaskFinal;

        //Animação da máscara..
        Tween maskAnimation = mask.rectTransform.DOSizeDelta(sizeDeltaMaskInitial, 0.3f);
        // The mask overshoots to the initial size in 0.3 s and then eases to finalSizeDeltaMask in
        // 0.2 s. With 380 and 280, it grows to 380 and then settles at 280.
        maskAnimation.OnComplete(OnCompleteMaskSizeDelta);
    }

    //Faz as mãos entrarem em loop usando rotação..
    void OnCompleteHandGoToPosition()
    {
        // Five Yoyo loops swing between 0 and 20 degrees. An odd count ends the tween at 20
        // degrees, so the angle is reset to 0 after the fade.
        Tween animationHandClick = hand.transform.DORotate(new Vector3(0, 0, 20f), 0.4f).SetLoops(5, LoopType.Yoyo).SetEase(Ease.Linear);
        animationHandClick.OnComplete(OnCompleteHandClickEffect);
    }

    //Função que deixa a mão alpha 0 pra poder editar a pos dela..
    void OnCompleteHandClickEffect()
    {
        // Only alpha changes, so the colour set for this step stays for the next fade-in.
        Tween animationHide = hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0f), 0.5f);
        animationHide.OnComplete(OnCompleteHandSetAlphaZero);
    }

    /// <summary>
    /// Alpha goes back to 1 in the same step that moves the hand to x = 1000, so the reset is not
    /// seen where the hand was. The next DOAnchorPos moves it in from there.
    /// </summary>
    void OnCompleteHandSetAlphaZero()
    {
        hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 1f);
        hand.rectTransform.anchoredPosition = new Vector2(1000, 0f);
        hand.transform.localEulerAngles = new Vector3(0f, 0f, 0f);

        //Pode andar com o tutorial..
        CanContinue = true;
        touchToContinueText.gameObject.SetActive(true);
    }

    //Após finalizar a animação da máscara, ela é ajustada para o sizeDelta final..
    void OnCompleteMaskSizeDelta()
    {
        Tween animationMask = mask.rectTransform.DOSizeDelta(finalSizeDeltaMask, 0.2f);
    }
    #endregion

    #region exit tutorial
    /// <summary>
    /// Wired to ExitTutorial in Init and not in the inspector.
    /// </summary>
    [SerializeField] UnityEngine.UI.Button exitTutorialButton; //Referência pro botao de pulo do tutorial

    /// <summary>
    /// Hides the UI and fades the background over 0.5 s. The object is then turned off in
    /// OnTutorialFinished, which also stops the running walkthrough coroutine.
    /// </summary>
    public void ExitTutorial()
    {
        //Definição dos bools
        touchToContinue = false;
        // Through the property, so the touch-to-continue button also becomes non-interactable.
        CanContinue = false;

        //Esconde a mão
        Tween animationHide = hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0f), 0.5f);

        //Desativa o botão de pulo do tutorial
        exitTutorialButton.gameObject.SetActive(false);

        //Desativando mensagem de tutorial
        touchToContinueText.gameObject.SetActive(false);

        //Desativando texto principal
        principalText.gameObject.SetActive(false);

        //Desativando máscara
        mask.gameObject.SetActive(false);

        //Deixando o background transparente
        Tween finishTutorial = background.material.DOColor(new Color(background.material.color.r, background.material.color.g, background.material.color.b, 0f), 0.5f);
        finishTutorial.OnComplete(OnTutorialFinished);
    }
    #endregion
}
