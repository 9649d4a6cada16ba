using UnityEngine;

/// <summary>
/// A modal box shown with two buttons, one centre button or none; whichever way it closes, the
/// matching delegate runs after the panel has closed.
/// </summary>
public class NUIMessageBox : NViewBase
{
    //滑动框
    public UIScrollView scrollView;
    //标题
    public UILabel titleLabel;
    //内容
    public UILabel contentLabel;
    //声明按钮控件（确定）
    public UIButton enterButton;
    //声明按钮文字控件（确定）
    public UILabel enterLabel;
    //声明按钮控件（取消）
    public UIButton cancelButton;
    //声明按钮文字控件（取消）
    public UILabel cancelLabel;
    //声明按钮控件（中心）
    public UIButton m_centerButton;
    //声明按钮文字控件（中心）
    public UILabel centerLabel;
    //声明代理
    private InfoDelegate enterDelegate;
    //声明代理
    private InfoDelegate cancelDelegate;
    //声明自动关闭时间
    public float timetoclose = 4f;

    public override void OpenPanel(NIntent data)
    {
        base.OpenPanel(data);
        StartingRQueue(defaultDepth);
        scrollView.ResetPosition();
        // A short body, under 100 units tall, gets a leading newline, which moves the text down
        // one line in the box.
        if (scrollView.bounds.size.y < 100f)
        {
            // This prepends to whatever text is already set, so it must run after the caller has
            // filled contentLabel, and a second open adds a second newline.
            contentLabel.text = "\n" + contentLabel.text;
        }
    }

    //关闭提示框
    public void ButtonClose()
    {
        ClosePanel();
        if (NGlobal.MBattleField != null)
        {
            // Clears bit 2 of the battlefield control state, which only the overload that takes a
            // title string sets; other bits are kept.
            NGlobal.MBattleField.ControlState &= ~2;
        }
        if (cancelDelegate != null)
        {
            // Runs after ClosePanel, so the callback may open another message box without this one
            // closing it.
            cancelDelegate();
        }
        //执行代理(cancel)
    }
    //关闭提示框
    public void ButtonOk()
    {
        // The centre button also routes here, so in one-button mode the enter delegate is the only
        // one that can fire from a press.
        ClosePanel();
        if (NGlobal.MBattleField != null)
        {
            NGlobal.MBattleField.ControlState &= ~2;
        }
        if (enterDelegate != null)
        {
            enterDelegate();
        }
        //执行代理(enter)
    }

    /// <summary>
    /// 显示提示框。默认enterstring为确定，cancelstring为取消
    /// </summary>
    /// <param name="content">内容</param>
    /// <param name="type">消息类型（默认为两个按钮的消息）</param>
    /// <param name="mode">标题类型</param>
    /// <param name="enter">确定按钮代理</param>
    /// <param name="cancel">取消按钮代理</param>
    private void Create(string content, EMessageType type, ETitleMode mode, InfoDelegate enter, InfoDelegate cancel)
    {
        //初始化
        contentLabel.text = content;
        
        // Button and title captions are language keys that the label resolves, not literal text.
        enterLabel.textKey = "4";
        cancelLabel.textKey = "32";
        //判断标题类型
        switch (mode)
        {
            //通知
            case ETitleMode.ETM_Info:
                titleLabel.TextKey = "2000";
                break;
            //警告
            case ETitleMode.ETM_Warning:
                titleLabel.TextKey = "2002";
                break;
            //错误
            case ETitleMode.ETM_Error:
                titleLabel.TextKey = "2001";
                break;
        }

        //设置消息类型
        SetMessageType(type);

        //代理赋值
        enterDelegate = enter;
        //代理赋值
        cancelDelegate = cancel;
        // The OpenPanel override runs last because its newline padding depends on contentLabel
        // already holding the new text.
        OpenPanel(null);
    }


    /// <summary>
    /// 显示提示框。默认enterstring为确定，cancelstring为取消
    /// </summary>
    /// <param name="content">内容</param>
    /// <param name="title">标题</param>
    /// <param name="enterstr">确定</param>
    /// <param name="type">消息类型</param>
    /// <param name="enter">确定按钮代理</param>
    /// <param name="cancel">取消按钮代理</param>
    private void Create(string content, string title, string enterstr, EMessageType type, InfoDelegate enter, InfoDelegate cancel)
    {
        //初始化
        contentLabel.text = content;

        // The key is cleared before the literal text is set, so that a key left over from an
        // earlier use does not replace this title.
        titleLabel.textKey = string.Empty;
        titleLabel.text = title;
        enterLabel.textKey = string.Empty;
        enterLabel.text = enterstr;
        cancelLabel.textKey = "32";
        SetMessageType(type);
        //代理赋值
        enterDelegate = enter;
        //代理赋值
        cancelDelegate = cancel;
        OpenPanel(null);

        // Only this overload sets bit 2 on the battlefield, and each close clears it again.
        if (NGlobal.MBattleField != null)
        {
            NGlobal.MBattleField.ControlState |= 2;
        }
    }

    /// <summary>
    /// 显示提示框。默认enterstring为确定，cancelstring为取消
    /// </summary>
    /// <param name="content">内容</param>
    /// <param name="enterstr">确定按钮的文字</param>
    /// <param name="cancelstr">取消按钮的文字</param>
    /// <param name="type">消息类型</param>
    /// <param name="mode">标题类型</param>
    /// <param name="enter">确定按钮代理</param>
    /// <param name="cancel">取消按钮代理</param>
    private void Create(string content, string enterstr, string cancelstr, EMessageType type, ETitleMode mode, InfoDelegate enter, InfoDelegate cancel)
    {
        //初始化
        contentLabel.text = content;
        // Here enterstr and cancelstr are language keys, unlike the overload above, where enterstr
        // is literal text.
        enterLabel.textKey = enterstr;
        cancelLabel.textKey = cancelstr;
        //判断标题类型
        switch (mode)
        {
            //通知
            case ETitleMode.ETM_Info:
                titleLabel.TextKey = "2000";
                break;
            //警告
            case ETitleMode.ETM_Warning:
                titleLabel.TextKey = "2002";
                break;
            //错误
            case ETitleMode.ETM_Error:
                titleLabel.TextKey = "2001";
                break;
        }

        //设置消息类型
        SetMessageType(type);

        //代理赋值
        enterDelegate = enter;
        //代理赋值
        cancelDelegate = cancel;
        OpenPanel(null);
    }

    /// <summary>
    /// Sets the type of the message.
    /// </summary>
    /// <param name="type">Type.</param>
    private void SetMessageType(EMessageType type)
    {
        // A type other than these three leaves the buttons as they were on the last use of this
        // box.
        CancelInvoke("ButtonClose");
        switch (type)
        {
            //单个中心按钮
            case EMessageType.EMT_ONEBTN:
                enterButton.gameObject.SetActive(false);
                cancelButton.gameObject.SetActive(false);
                m_centerButton.gameObject.SetActive(true);
                break;
            //确认取消按钮
            case EMessageType.EMT_TWOBTN:
                enterButton.gameObject.SetActive(true);
                cancelButton.gameObject.SetActive(true);
                m_centerButton.gameObject.SetActive(false);
                break;
            //无按钮
            case EMessageType.EMT_TIME:
                {
                    enterButton.gameObject.SetActive(false);
                    cancelButton.gameObject.SetActive(false);
                    m_centerButton.gameObject.SetActive(false);
                    // Timed mode closes through ButtonClose, so the cancel delegate runs when the
                    // timer ends; closing the box earlier does not cancel the Invoke, only the next
                    // use of this box does.
                    Invoke("ButtonClose", timetoclose);
                }
                break;
        }
    }

    /// <summary>
    /// 建立提示框
    /// </summary>
    public void CreateMessageBox(string content, EMessageType type, ETitleMode mode, InfoDelegate enter = null, InfoDelegate cancel = null)
    {
        Create(content, type, mode, enter, cancel);
    }

    /// <summary>
    /// 建立提示框
    /// </summary>
    public void CreateMessageBox(string content, string title, string enterstr, EMessageType type, InfoDelegate enter, InfoDelegate cancel)
    {
        Create(content, title, enterstr, type, enter, cancel);
    }

    /// <summary>
    /// 建立提示框
    /// </summary>
    public void CreateMessageBox(string content, string enterstr, string cancelstr, EMessageType type, ETitleMode mode, InfoDelegate enter = null, InfoDelegate cancel = null)
    {
        Create(content, enterstr, cancelstr, type, mode, enter, cancel);
    }
}
