// 在输入框中按回车时点击指定的按钮
function SubmitKeyClick(buttonID) {
    var e = window.event;
    if (e && e.keyCode == 13) {
        e.preventDefault();
        document.getElementById(buttonID).click();
    }
}
