(function () {
    var table = document.getElementById('GbjlMemberTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlMember/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlMember/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-member/all-list',
        filterForm: '#GbjlMemberFilterForm',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            function (row) {
                var img = document.createElement('img');
                img.src = row.headImg || '';
                img.height = 40;
                return row.headImg ? img : '';
            },
            'name',
            'code',
            'phoneNumber',
            'projectName',
            'description'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlMemberButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
