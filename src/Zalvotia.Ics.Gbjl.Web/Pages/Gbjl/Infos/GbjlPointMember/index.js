(function () {
    var table = document.getElementById('GbjlPointMemberTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlPointMember/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlPointMember/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-point-member/all-list',
        filterForm: '#GbjlPointMemberFilterForm',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            'pointName',
            'memberType',
            'memberName',
            'description'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlPointMemberButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
